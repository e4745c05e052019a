using UnityEngine;

namespace Play
{
    /// <summary>The player's techniques and modes: ki techniques on main's Player, ninja techniques and modes on
    /// Lobby's Player. Projectile techniques (J11) here; close-range ones (J12) in PlayerCloseRange.cs, modes (J13)
    /// in PlayerModes.cs.</summary>
    public static partial class Scenes
    {
        private static void MainTechniques(WaveScene scene)
        {
            MainCloseRange(scene);
            MainModes(scene);
        }

        private static void LobbyTechniques(GameObject player)
        {
            LobbyCloseRange(player);
            LobbyModes(player);
        }
    }
}
