using UnityEngine;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>Missoes' screens and the places its buttons send the Player to, each with the enemies its
        /// mission text names. Places lie 100 apart and far from the lobby, beyond the enemies' chase radius (30).</summary>
        private static MissionEnemies LobbyMissions(GameObject player, GameObject spawnController)
        {
            Missoes missoes = player.GetComponent<Missoes>();
            missoes.ScreenMission = MissionScreen("ScreenMission", "Missions: D C B A");
            missoes.ScreenRank = MissionScreen("ScreenRank", "Rank exams: Genin Chunnin Jounin Anbu");
            missoes.ScreenBattle = MissionScreen("ScreenBattle", "Chunnin exam battle");
            missoes.Closes = MissionScreen("Closes", "Heal Close");

            // The kidnapped Genins are the Ally set in every enemy's HurtPlayer and weighed by its Ai. Their
            // kidnapper has no Ai and holds its post 9 units off, and the other places lie 400 away, so no enemy
            // comes near them.
            missoes.JouninExame = Obj("JouninExame", 1000, 200).transform;
            GameObject hostage = Obj("KidnappedGenin", 996, 201, "Ally");
            Body(hostage, rigidbody: false);
            Body(Obj("KidnappedGenin", 996, 199, "Ally"), rigidbody: false);
            var enemies = new MissionEnemies(player, spawnController, hostage);
            Add<HurtPlayer>(enemies.Place(missoes.JouninExame, "Kidnapper", 1, 400, false)[0], enemies.Hit);

            missoes.MapaExameGenin = Obj("MapaExameGenin", 0, 200);
            enemies.Place(missoes.MapaExameGenin.transform, "ExamNinja", 10, 60);

            missoes.Floresta = Obj("Floresta", 100, 200).transform;
            GameObject earthScroll = Prefab("PergaminhoTerra", "Pergaminhoterra");
            Body(earthScroll, 1, false);
            GameObject heavenScroll = Prefab("PergaminhoCeu", "Pergaminhoceu");
            Body(heavenScroll, 1, false);
            foreach (GameObject ninja in enemies.Place(missoes.Floresta, "ForestNinja", 10, 100))
            {
                EnemyHealth health = ninja.GetComponent<EnemyHealth>();
                health.ChunninExa = true;
                health.PergaminhoTerra = earthScroll;
                health.PergaminhoCeu = heavenScroll;
            }
            missoes.Arena = Obj("Arena", 200, 200).transform;
            GameObject towerDoor = Obj("TowerDoor", 100, 212);
            Body(towerDoor, 1, false);
            Add<Turfts>(towerDoor, t => { t.torre = true; t.Destino = missoes.Arena; });

            missoes.Arena1 = Obj("Arena1", 300, 200).transform;
            missoes.Arena2 = Obj("Arena2", 400, 200).transform;
            missoes.Arena3 = Obj("Arena3", 500, 200).transform;
            enemies.Place(missoes.Arena1, "Rival1", 1, 150);
            enemies.Place(missoes.Arena2, "Rival2", 1, 200);
            enemies.Place(missoes.Arena3, "Rival3", 1, 300);
            missoes.AnbuExame = Obj("AnbuExame", 600, 200).transform;
            enemies.Place(missoes.AnbuExame, "AnbuExaminer", 1, 800);

            missoes.D1 = enemies.Mission("D1", 0, 300, "Bat", 5, 50);
            missoes.D2 = enemies.Mission("D2", 100, 300, "KunaiThief", 1, 50);
            missoes.D3 = Obj("D3", 200, 300).transform;
            foreach (GameObject bomb in enemies.Place(missoes.D3, "Bomb", 7, 1, false)) Add<MissaoBOmba>(bomb);
            missoes.D4 = enemies.Mission("D4", 300, 300, "Weed", 15, 20, false);
            missoes.D5 = enemies.Mission("D5", 400, 300, "BunshinMaker", 1, 50);
            missoes.D6 = enemies.Mission("D6", 500, 300, "Rogue", 3, 50);

            missoes.C1 = enemies.Mission("C1", 0, 400, "SoundNinja", 2, 200);
            missoes.C2 = enemies.Mission("C2", 100, 400, "Samurai", 5, 200);
            missoes.C3 = enemies.Mission("C3", 200, 400, "SandUser", 1, 200);
            missoes.C4 = enemies.Mission("C4", 300, 400, "DemonMist", 1, 200);
            enemies.Place(missoes.C4, "LostScroll", 1, 20, false, 8);
            missoes.C5 = enemies.Mission("C5", 400, 400, "OldSoundNinja", 5, 200);
            missoes.C6 = enemies.Mission("C6", 500, 400, "SecretScroll", 1, 20, false);

            missoes.B1 = enemies.Mission("B1", 0, 500, "HyuugaTraitor", 1, 500);
            missoes.B2 = enemies.Mission("B2", 100, 500, "MistJounin", 5, 500);
            missoes.B3 = enemies.Mission("B3", 200, 500, "YggdrasilWeed", 1, 20, false);
            missoes.B4 = enemies.Mission("B4", 300, 500, "GeninSquad", 3, 500);
            missoes.B5 = enemies.Mission("B5", 400, 500, "InformationScroll", 4, 20, false);
            missoes.B6 = enemies.Mission("B6", 500, 500, "Jinchuuriki", 1, 500);

            // A has no mission 1; its place is there all the same.
            missoes.A1 = Obj("A1", 0, 600).transform;
            missoes.A2 = enemies.Mission("A2", 100, 600, "WhiteWalker", 20, 1000);
            missoes.A3 = enemies.Mission("A3", 200, 600, "RedEyeNinja", 5, 1000);
            missoes.A4 = enemies.Mission("A4", 300, 600, "KageSon", 1, 1000);
            missoes.A5 = enemies.Mission("A5", 400, 600, "InnocentJounin", 1, 1000);
            missoes.A6 = enemies.Mission("A6", 500, 600, "RainSpy", 5, 1000);
            return enemies;
        }

        private static GameObject MissionScreen(string name, string text)
        {
            GameObject screen = Panel(name);
            Label(name + "Text", text, screen);
            return screen;
        }

        /// <summary>Builds a mission's enemies: tag Enemy, a health bar and EnemyHealth, whose death counts
        /// Missoes.Inimigos down and hands the body to ContrOlrena; fighters walk to the nearest target (Ai)
        /// and hit it (HurtPlayer).</summary>
        private class MissionEnemies
        {
            private readonly GameObject player, spawnController, hostage, hitMark;

            public MissionEnemies(GameObject player, GameObject spawnController, GameObject hostage)
            {
                this.player = player;
                this.spawnController = spawnController;
                this.hostage = hostage;
                hitMark = Panel("HitMark", false);
            }

            /// <summary>A mission's place with its enemies.</summary>
            public Transform Mission(string place, float x, float y, string name, int count, int health, bool fighter = true)
            {
                Transform at = Obj(place, x, y).transform;
                Place(at, name, count, health, fighter);
                return at;
            }

            /// <summary>count enemies in a ring around the place (radius 5, or the given one).</summary>
            public GameObject[] Place(Transform place, string name, int count, int health, bool fighter = true, float radius = 5)
            {
                var placed = new GameObject[count];
                for (int i = 0; i < count; i++)
                {
                    float angle = 2 * System.MathF.PI * i / count;
                    GameObject enemy = Obj(name, radius * System.MathF.Cos(angle), radius * System.MathF.Sin(angle), "Enemy");
                    enemy.transform.position += place.position;
                    Body(enemy, 0.5f, fighter);
                    Add<Animator>(enemy, a => a.runtimeAnimatorController = new RuntimeAnimatorController(name));
                    RectTransform bar = Panel("EnemyHealthBar", true, enemy).GetComponent<RectTransform>();
                    Add<EnemyHealth>(enemy, e =>
                    {
                        e.RPG = true;
                        e.Player = player;
                        e.MaxHealth = health;
                        e.expToGive = health / 10;
                        e.moneyToGive = health / 100;
                        e.enemyPos = enemy.transform;
                        e.healthBar = bar;
                        e.SpawnController = spawnController;
                    });
                    if (fighter)
                    {
                        Add<Ai>(enemy, a => { a.distanceToGo = 30; a.moveSpeed = 2; a.minSpeed = 2; a.maxSpeed = 4; a.timeBetweenMove = 1; });
                        Add<HurtPlayer>(enemy, Hit);
                    }
                    placed[i] = enemy;
                }
                return placed;
            }

            /// <summary>HurtPlayer's fields: the player, the hostage as the Ally and foe it looks for, the blow's
            /// sound and the hit mark it shows; damage a tenth to a fifth of the enemy's health, once a second.</summary>
            public void Hit(HurtPlayer hurt)
            {
                int health = hurt.GetComponent<EnemyHealth>().MaxHealth;
                hurt.player = player;
                hurt.Ally = hostage;
                hurt.Enemy = hostage;
                hurt.MusicSource = hurt.gameObject.AddComponent<AudioSource>();
                hurt.MusicClip = new AudioClip("Hit");
                hurt.gameOverUI = hitMark;
                hurt.minDamageToGive = health / 10;
                hurt.maxDamageToGive = health / 5;
                hurt.timetoatack = 1;
            }
        }
    }
}
