using UnityEngine;

namespace Play
{
    /// <summary>The player's close-range techniques (J12).</summary>
    public static partial class Scenes
    {
        private static void MainCloseRange(WaveScene scene)
        {
        }

        private static void LobbyCloseRange(GameObject player)
        {
        }
    }
}
