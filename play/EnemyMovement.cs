using UnityEngine;

namespace Play
{
    /// <summary>Enemy and ally movement (J14) and melee and contact damage (J15).</summary>
    public static partial class Scenes
    {
        private static void MainEnemyMovement(WaveScene scene)
        {
        }

        private static void LobbyEnemyMovement(GameObject player)
        {
        }
    }
}
