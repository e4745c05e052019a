using UnityEngine;

namespace Play
{
    /// <summary>The player's modes (J13).</summary>
    public static partial class Scenes
    {
        private static void MainModes(WaveScene scene)
        {
        }

        private static void LobbyModes(GameObject player)
        {
        }
    }
}
