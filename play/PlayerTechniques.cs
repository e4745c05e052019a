using UnityEngine;
using UnityEngine.UI;

namespace Play
{
    /// <summary>The player's techniques and modes: ki techniques on main's Player, ninja techniques and modes on
    /// Lobby's Player. Projectile techniques here; close-range ones in PlayerCloseRange.cs, modes
    /// in PlayerModes.cs.</summary>
    public static partial class Scenes
    {
        private static void MainTechniques(WaveScene scene)
        {
            // Wave mode's player has no close-range technique: every one is a ninja's.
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

        /// <summary>The ninja projectile techniques of the Lobby's Player, each fired by its button, with the templates
        /// they copy; Kirin's countdown on the HUD and the Itachi it strikes (EnemyAttacks.cs points it at the Itachi there).</summary>
        private static void LobbyProjectiles(GameObject player)
        {
            Transform at = player.transform;
            GameObject chidorin = Obj("Chidorin", parent: player);
            Add<Animator>(chidorin, a => a.runtimeAnimatorController = new RuntimeAnimatorController("Chidorin"));
            chidorin.SetActive(false);
            // The Chidori stays in the Player's hand (tag Chidori, which shells and other Chidoris know) until it hits.
            GameObject chidori = Effect("Chidori", 2);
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
            GameObject sharingan = Effect("SharinganEffect", 1);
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

            GameObject trail = Effect("ShotTrail", 0.1f);
            Add<Shurikens>(player, s =>
            {
                s.kiblast = Add<Kiblast>(Shot("Shuriken"), k => k.Trail = trail);
                s.Ki = new Kiblast[7];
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
            GameObject oodama = Effect("Oodama", 3);
            Body(oodama, 1, false);
            Add<touchDamage>(oodama, t => t.Damage = 40);
            Add<Create>(player, c => { c.Oodama = oodama; c.Stamina = 20; });

            // Kirin's countdown leaves stamina alone for its first 20 s, then drains it more and more, as its code says.
            Add<Kirin>(player, k =>
            {
                k.timer = 70;
                k.Number = Label("KirinTimer", "", GameObject.Find("HUD"));
                k.kiriin = Effect("KirinBolt", 2);
            });
        }
    }
}
