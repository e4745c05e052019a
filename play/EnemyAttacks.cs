using UnityEngine;

namespace Play
{
    /// <summary>Enemy ranged attacks (J16) and enemy phases and helpers (J17).</summary>
    public static partial class Scenes
    {
        private static void MainEnemyAttacks(WaveScene scene)
        {
        }

        private static void LobbyEnemyAttacks(GameObject player)
        {
        }
    }
}
