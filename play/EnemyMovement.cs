using UnityEngine;
using UnityEngine.AI;

namespace Play
{
    /// <summary>Enemy and ally movement and melee and contact damage.</summary>
    public static partial class Scenes
    {
        /// <summary>Every enemy and helper template already walks (Ai) and hits (HurtPlayer); the Saibamen also
        /// latch on, hurting the player they touch.</summary>
        private static void MainEnemyMovement(WaveScene scene)
        {
            Add<TouchDamageEnemy>(scene.Enemies["Saibaman"], t => t.Damage = 5);
        }

        /// <summary>ActiveNearby on the Player keeps the enemies within 60 units on and the others off. The ninja
        /// bosses stand each at its own place, 100 apart in a row 140 below the lobby, with the mission enemies'
        /// body, health, walk and blow, and the movement or contact script of their own.</summary>
        private static void LobbyEnemyMovement(GameObject player, MissionEnemies enemies)
        {
            Add<ActiveNearby>(player);
            GameObject Boss(string name, float x, int health, bool fighter = true) =>
                enemies.Place(Obj(name + "Place", x, -200).transform, name, 1, health, fighter)[0];
            GameObject Part(GameObject boss, string name, float radius)
            {
                GameObject part = Obj(name, parent: boss);
                Body(part, radius, false);
                return part;
            }

            // Sasuke hops around the player (showing his Sharingan once a series) in a current of lightning.
            GameObject sasuke = Boss("Sasuke", -300, 100);
            Add<Teleport>(sasuke, t => { t.Sasuke = true; t.SharinRin = Prefab("SharinRin"); t.timeToTel = 2; t.timeBetweenTele = 0.3f; });
            Add<Nagashi>(sasuke, n => { n.Player = player; n.minDamage = 30; n.maxDamage = 60; });

            GameObject itachi = Boss("TsukuyomiItachi", -200, 100);
            GameObject tsukuyomi = Panel("Tsukuyomi", false);
            Add<tsukiome>(itachi, t => { t.MinTime = 2; t.MaxTime = 4; t.TempoAnim = 1.5f; t.Imagem = tsukuyomi; });

            // Gaara flies on his sand from time to time; his sand shell hurts whoever touches it and stops Ki.
            GameObject gaara = Boss("Gaara", -100, 100);
            GameObject sand = Obj("Sand", parent: gaara);
            sand.SetActive(false);
            Add<FlyGarra>(gaara, f => { f.minTime = 2; f.maxTime = 4; f.Sand = sand; });
            Add<GaaraShell>(Part(gaara, "SandShell", 1));

            Add<Danzou>(Boss("Danzou", 0, 500));

            // Tayuya runs the navigation mesh to the player, through thorns that hurt enemies only, and her
            // genjutsu holds whoever it touches.
            GameObject tayuya = Boss("Tayuya", 100, 100, false);
            Add<NavMeshAgent>(tayuya, a => a.speed = 8);
            Add<Nav>(tayuya, n => n.player = player.transform);
            Add<GenjutsuTayu>(Part(tayuya, "Genjutsu", 1.5f));
            GameObject thorns = Obj("Thorns", 105, -197);
            Body(thorns, 0.5f, false);
            Add<EncostouDanou>(thorns);

            Add<Vampire>(Boss("Kisame", 200, 100), v => v.DamageSecond = 10);

            // Pain stands behind his shield, which only Ki touches, and his push, which grows.
            GameObject pain = Boss("Pain", 300, 1000, false);
            Add<ProtetorDoPain>(Part(pain, "Shield", 1.5f));
            Add<ScaleMore>(Part(pain, "Shinra", 1));
        }
    }
}
