using UnityEngine;

namespace Play
{
    /// <summary>The player's techniques and modes (J11, J12, J13): ki techniques on main's Player, ninja techniques and modes on Lobby's Player.</summary>
    public static partial class Scenes
    {
        private static void MainTechniques(WaveScene scene)
        {
        }

        private static void LobbyTechniques(GameObject player)
        {
        }
    }
}
