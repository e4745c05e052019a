using UnityEngine;
using UnityEngine.UI;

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
            MainProjectiles(scene);
        }

        private static void LobbyTechniques(GameObject player)
        {
            LobbyCloseRange(player);
            LobbyModes(player);
            LobbyProjectiles(player);
        }

        /// <summary>TripleBlast: three of the player's ki blasts at the nearest enemy, each with thrice its melee damage.</summary>
        private static void MainProjectiles(WaveScene scene)
        {
            GameObject player = scene.Player;
            Add<TripleBlast>(player, t =>
            {
                t.kiblast = player.GetComponent<HurtEnemy>().kiblast;
                t.kiblastSpeed = 10;
                t.player = player.transform;
                t.staminaCost = 20;
                t.QuantidadeMax = 3;
                t.Fator = 3;
            });
        }

        /// <summary>An effect template that goes away by itself after the given seconds.</summary>
        private static GameObject TechniqueEffect(string name, float lifetime)
        {
            GameObject effect = Prefab(name);
            Add<Animator>(effect, a => a.runtimeAnimatorController = new RuntimeAnimatorController(name));
            Add<DestroyOverTime>(effect, d => d.timeToDestroy = lifetime);
            return effect;
        }

        /// <summary>The ninja projectile techniques of the Lobby's Player, each fired by its button, with the templates
        /// they copy; Kirin's countdown on the HUD and the Itachi it strikes.</summary>
        private static void LobbyProjectiles(GameObject player)
        {
            Transform at = player.transform;
            GameObject chidorin = Obj("Chidorin", parent: player);
            Add<Animator>(chidorin, a => a.runtimeAnimatorController = new RuntimeAnimatorController("Chidorin"));
            chidorin.SetActive(false);
            // The Chidori stays in the Player's hand (tag Chidori, which shells and other Chidoris know) until it hits.
            GameObject chidori = TechniqueEffect("Chidori", 2);
            chidori.tag = "Chidori";
            Body(chidori, 1);
            Add<Chidori>(player, c =>
            {
                c.Chidorin = chidorin;
                c.Chidorii = Add<ChidoriJustsu>(chidori);
                c.firePoint = c.Enempoint = c.player = at;
                c.staminaCost = 20;
                c.timeToClick = 1;
            });

            AmaterasuJustsu blackFlame = Add<AmaterasuJustsu>(Shot("Amaterasu"), j => { j.minDamageToGive = 2; j.maxDamageToGive = 5; });
            GameObject sharingan = TechniqueEffect("SharinganEffect", 1);
            Add<Amaterasu>(player, a =>
            {
                a.Amaterasus = blackFlame;
                a.Sharingan = sharingan;
                a.kiblastSpeed = 8;
                a.firePoint = a.Enempoint = a.player = at;
                a.staminaCost = 30;
                a.timeToClick = 5;
            });
            Add<AmaterasuRPG>(player, a =>
            {
                a.Amaterasus = blackFlame;
                a.Sharingan = sharingan;
                a.kiblastSpeed = 8;
                a.staminaCost = 30;
                a.timeToClick = 5;
            });
            Add<SandBox>(player, s =>
            {
                s.caixao = Add<Caixao>(Shot("Caixao"));
                s.kiblastSpeed = 8;
                s.firePoint = s.Enempoint = s.player = at;
                s.staminaCost = 25;
                s.timeToClick = 3;
            });

            GameObject trail = TechniqueEffect("ShotTrail", 0.1f);
            Add<Shurikens>(player, s =>
            {
                s.kiblast = Add<Kiblast>(Shot("Shuriken"), k => k.Trail = trail);
                s.Ki = new Kiblast[5];
                s.kiblastSpeed = 12;
                s.staminaCost = 10;
                s.QuantidadeMax = 5;
            });
            Add<Windmill>(player, w =>
            {
                w.kiblast = Add<Perseguidor>(Shot("Windmill"));
                w.kiblastSpeed = 8;
                w.player = at;
                w.staminaCost = 20;
                w.timeToClick = 2;
            });
            GameObject Wave(string name)
            {
                GameObject wave = Shot(name);
                Add<sandonda>(wave, s => { s.minMass = 1; s.maxMass = 2; s.Trail = trail; });
                return wave;
            }
            Add<TempestadeArmas>(player, t => { t.Player = player; t.Onda = Wave("Arma"); t.speed = 6; t.StaminCost = 30; });
            Add<Ondaas>(player, o => { o.Player = player; o.Onda = Wave("Onda"); o.speed = 6; o.StaminCost = 30; });

            GameObject tag = Prefab("Tag");
            Body(tag, 1, false);
            Add<Animator>(tag, a => a.runtimeAnimatorController = new RuntimeAnimatorController("Tag"));
            Add<Tag>(tag);
            Add<Minas>(player, m => { m.Tag = tag; m.StaminaCost = 15; });

            // The god of death stands around the Player and strikes the enemies within its reach; DeusDaMorte sends it away.
            GameObject deus = Prefab("Shinigami");
            Add<Animator>(deus, a => a.runtimeAnimatorController = new RuntimeAnimatorController("Shinigami"));
            Body(deus, 3, false);
            Add<touchDamage>(deus);
            Add<DeusDaMorte>(player, d => { d.Deus = deus; d.StaminaDown = 50; d.HealthDown = 100; d.Dano = 80; });
            GameObject oodama = TechniqueEffect("Oodama", 3);
            Body(oodama, 1, false);
            Add<touchDamage>(oodama, t => t.Damage = 40);
            Add<Create>(player, c => { c.Oodama = oodama; c.Stamina = 20; });

            // Kirin's countdown leaves stamina alone for its first 20 s, then drains it more and more, as its code says.
            Add<Kirin>(player, k =>
            {
                k.timer = 70;
                k.Number = Label("KirinTimer", "", GameObject.Find("HUD"));
                k.kiriin = TechniqueEffect("KirinBolt", 2);
                k.Itachi = SparringItachi(player);
            });
        }

        /// <summary>The Itachi that Kirin strikes, far east of the lobby: an RPG enemy that counts for no mission, whose
        /// Susanoo SusanoItachi shows while Kirin lasts. His guns are J16's (EnemyAttacks.cs); here they are in place
        /// but switched off, so he only walks. The Itachi of EnemyAttacks.cs takes his place as Kirin's target.</summary>
        private static GameObject SparringItachi(GameObject player)
        {
            GameObject spawnController = Prefab("SpawnController");
            Add<ContrOlrena>(spawnController);
            GameObject itachi = Obj("SparringItachi", 145, -61, "Enemy");
            Body(itachi);
            Add<Animator>(itachi, a => a.runtimeAnimatorController = new RuntimeAnimatorController("Itachi"));
            RectTransform bar = Panel("EnemyHealthBar", true, itachi).GetComponent<RectTransform>();
            Add<EnemyHealth>(itachi, e =>
            {
                e.RPG = true;
                e.EnemyRpgNaoConta = true;
                e.Player = player;
                e.MaxHealth = 600;
                e.enemyPos = itachi.transform;
                e.healthBar = bar;
                e.SpawnController = spawnController;
            });
            Add<Ai>(itachi, a => { a.distanceToGo = 30; a.moveSpeed = 2; a.minSpeed = 2; a.maxSpeed = 4; a.timeBetweenMove = 1; });
            GameObject susanoo = Obj("Susanoo", parent: itachi);
            Body(susanoo, 1.5f, false);
            Add<Animator>(susanoo, a => a.runtimeAnimatorController = new RuntimeAnimatorController("Susanoo"));
            susanoo.SetActive(false);
            Add<SusanoItachi>(itachi, s =>
            {
                s.Sasuke = player;
                s.Susanoo = susanoo;
                s.Gouka = Add<MakenkoGun>(itachi, g => g.enabled = false);
                s.kunai = Add<MakenkoGun>(itachi, g => g.enabled = false);
                s.House = Add<RapidKiEnemy>(itachi, r => r.enabled = false);
            });
            return itachi;
        }
    }
}
