/*
 * Builds a wave-mode scene. MainScene makes a WaveScene and runs the building steps in a fixed
 * order, and each step stores what it creates in the WaveScene for later steps to read. Points,
 * panels, the Respawn object, the player and the far-off Ally and Enemy come first, because the
 * player's health and every character template are wired to them. The enemy and helper templates
 * must exist before the spawners and the later steps look them up by name. Only MainSpawners
 * receives the stage string, so every stage scene differs from main only in WaveControler's flag
 * and FASE.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>The objects of a wave scene that its building steps hand to each other.</summary>
        private sealed class WaveScene
        {
            /// <summary>
            /// The steps in MainScene fill these in order, and a field read before its step has run
            /// is still null. For example, MainPlayer reads Hud, GameOverPanel and Respawn, so
            /// MainPanels and the Respawn line must run before it.
            /// </summary>
            public GameObject Player, Respawn, WavePanel, GameOverPanel, PauseMenu, Hud, Next, Ads, Trovao, FarAlly, FarEnemy;
            /// <summary>
            /// Keyed by the names MainPoints gives. MainSpawners, MainPlayer and MainButtons read
            /// it with the indexer, which throws KeyNotFoundException for a name that was never
            /// added.
            /// </summary>
            public readonly Dictionary<string, Transform> Points = new Dictionary<string, Transform>();
            /// <summary>
            /// Enemy templates keyed by the name passed to Fighter. MainSpawners and
            /// MainEnemyMovement read them by those same names, so renaming one in MainEnemies
            /// means renaming every lookup.
            /// </summary>
            public readonly Dictionary<string, GameObject> Enemies = new Dictionary<string, GameObject>();
            /// <summary>
            /// Helper templates, tagged Ally, keyed the same way as Enemies.
            /// </summary>
            public readonly Dictionary<string, GameObject> Allies = new Dictionary<string, GameObject>();
        }

        /// <summary>"main" (stage null) and each stage scene, built as main with that stage's flag.</summary>
        private static void MainScene(string stage)
        {
            var scene = new WaveScene();
            MainPoints(scene);
            MainPanels(scene);
            // Made before MainPlayer and the templates because PlayerHealth, each EnemyHealth and
            // the revive buttons take it. MainSpawners later adds WaveControler and Spawn to this
            // same object.
            scene.Respawn = Obj("Respawn");
            MainPlayer(scene);
            // Must run before MainEnemies and MainAllies, since Fighter copies FarAlly and
            // FarEnemy into each HurtPlayer.
            MainFarCharacters(scene);
            MainEnemies(scene);
            MainAllies(scene);
            // The only step that receives the stage.
            MainSpawners(scene, stage);
            MainButtons(scene);
            MainTechniques(scene);
            // Adds to the Saibaman template by name, so it has to run after MainEnemies.
            MainEnemyMovement(scene);
            MainEnemyAttacks(scene);
            WaveWorld();
        }

        /// <summary>The places the spawners, revives and wave ends send characters to.</summary>
        private static void MainPoints(WaveScene scene)
        {
            // Uses the indexer setter, so a repeated name replaces the earlier entry instead of
            // throwing.
            void Point(string name, float x, float y) => scene.Points[name] = Obj(name, x, y).transform;
            Point("Earth", 0, 0);
            // Five spawn holes in a row 8 above Earth, 4 apart, from x = -8 to x = 8.
            Point("Buraco", 0, 8);
            Point("Buraco1", -4, 8);
            Point("Buraco2", 4, 8);
            Point("Buraco3", -8, 8);
            Point("Buraco4", 8, 8);
            // A row 4 below Earth, 3 apart, from x = -6 to x = 6, with Centro5 two units lower at
            // (0, -6).
            Point("Centro", 0, -4);
            Point("Centro1", -3, -4);
            Point("Centro2", 3, -4);
            Point("Centro3", -6, -4);
            Point("Centro4", 6, -4);
            Point("Centro5", 0, -6);
            // Namek lies 40 to the right of Earth; Namek1 and Namek2 sit 8 above it, 4 apart.
            Point("Namek", 40, 0);
            Point("Namek1", 40, 8);
            Point("Namek2", 44, 8);
            // Ya at (0, 40), with the Y row 8 above it, x from -8 to 8 in steps of 4.
            Point("Ya", 0, 40);
            Point("Y1", -8, 48);
            Point("Y2", -4, 48);
            Point("Y3", 0, 48);
            Point("Y4", 4, 48);
            Point("Y5", 8, 48);
            // These three lie 20 from Earth to the left, below and to the right. Of the spawners,
            // only Infinity is given them.
            Point("Caverna", -20, 0);
            Point("Inferior", 0, -20);
            Point("Floresta", 20, 0);
        }

        /// <summary>The HUD with the health bar, the wave panel (GameOVer names the next wave), the Next
        /// button, the game-over panel, the pause menu and the interstitial ad.</summary>
        private static void MainPanels(WaveScene scene)
        {
            // Must exist before MainPlayer, which finds HealthBar under it by name.
            scene.Hud = Panel("HUD");
            Panel("HealthBar", true, scene.Hud);
            scene.WavePanel = Panel("WavePanel");
            // The Text that GameOVer writes the wave name into.
            Text waveName = Label("WaveName", "", scene.WavePanel);
            Add<GameOVer>(scene.WavePanel, g => g.wavesText = waveName);
            // Only a label here. ReloadAds receives it as Next and AdsVideo as Nexty.
            scene.Next = Label("Next", "Next").gameObject;
            // Starts hidden. The same panel is PlayerHealth's gameOverUi, the screen of this
            // AdScript and the parent of the three game-over buttons.
            scene.GameOverPanel = Panel("GameOverPanel", false);
            Label("GameOverText", "Game over", scene.GameOverPanel);
            scene.PauseMenu = Panel("PauseMenu", false);
            Label("PauseText", "Paused", scene.PauseMenu);
            scene.Ads = Obj("AdScript");
            // WaveControler reaches this object through scene.Ads.
            Add<AdScript>(scene.Ads, a => a.ui = scene.GameOverPanel);
        }

        /// <summary>The player: health and stamina; joystick, facing and its camera; melee and ki blasts.</summary>
        private static void MainPlayer(WaveScene scene)
        {
            // Body's result is turned back into its GameObject, so the stored object and the one
            // configured below are the same.
            GameObject player = scene.Player = Body(Obj("Player", 0, 0, "Player")).gameObject;
            Add<Animator>(player, a => a.runtimeAnimatorController = new RuntimeAnimatorController("Goku"));
            AudioSource sound = Add<AudioSource>(player);
            // The camera is a child of the player and is also given Camerafollow at speed 5.
            GameObject camera = Obj("MainCamera", parent: player);
            Add<Camera>(camera);
            Add<Camerafollow>(camera, c => { c.followTarget = player; c.moveSpeed = 5; });
            // Wave mode has no RPG stats screen, so PlayerStats stays disabled; EnemyHealth still
            // finds it and hands it each kill's experience.
            Add<PlayerStats>(player, p => p.enabled = false);
            Add<PlayerHealth>(player, h =>
            {
                h.playerMaxHealth = 100;
                // Finds the bar MainPanels made under the HUD. The as cast yields null rather than
                // throwing if that child is not a RectTransform.
                h.healthBar = scene.Hud.transform.Find("HealthBar") as RectTransform;
                h.Respawn = scene.Respawn;
                h.gameOverUi = scene.GameOverPanel;
                // Earth is also the point ReloadAds and AdsVideo are given.
                h.PositionofDeath = scene.Points["Earth"];
            });
            Add<Stamina>(player, s => { s.playerMaxStamina = 100; s.playerCurrentStamina = 100; });
            Add<HurtEnem>(player, h =>
            {
                h.Player = player;
                h.player = h.playerFirst = player.transform;
                h.minDamageToGive = 10;
                h.maxDamageToGive = 20;
                h.damageToReceive = 15;
                h.fator = 1;
                h.timeToClick = 0.3f;
                h.staminaCost = 5;
                h.moveSpeed = 5;
                h.MusicSource = sound;
                h.MusicClip = new AudioClip("punch");
            });
            Add<MoveJoystick>(player, m => m.moveSpeed = 5);
            Add<PlayerTurn>(player, t => { t.Player = player; t.moveSpeed = 5; });
            // The ki blast buttons; each shot flies along MoveJoystick.definition.
            Kiblast kiblast = KiblastPrefab();
            // The four shooters share the one Kiblast prefab and the speed 10; only their timing
            // and stamina fields differ.
            Add<HurtEnemy>(player, h =>
            {
                h.Player = player;
                h.player = h.playerFirst = h.firePoint = player.transform;
                h.kiblast = kiblast;
                h.kiblastSpeed = 10;
                h.timeToClick = 0.3f;
                // Stamina hands its value only to HurtEnem (Chase), so HurtEnemy's Staminimo stays 0 and
                // its cost gate is left at 0; each shot still spends staminaDown.
                h.staminaDown = 5;
            });
            Add<BulletController>(player, b =>
            {
                b.player = b.firePoint = b.Enempoint = player.transform;
                b.kiblast = kiblast;
                b.kiblastSpeed = 10;
                b.timeToClick = 0.5f;
                b.staminaCost = 10;
            });
            // Unlike its neighbours, BlastPlayerControler takes timeBetweenShots and no fire
            // point.
            Add<BlastPlayerControler>(player, b =>
            {
                b.player = player.transform;
                b.kiblast = kiblast;
                b.kiblastSpeed = 10;
                b.timeBetweenShots = 0.5f;
                b.staminaCost = 10;
            });
            Add<Bulleteeea>(player, b =>
            {
                b.player = b.firePoint = b.Enempoint = player.transform;
                b.kiblast = kiblast;
                b.kiblastSpeed = 10;
                b.timeToClick = 0.5f;
                b.staminaCost = 10;
            });
        }

        /// <summary>One Ally and one Enemy far off the arena: the Ally and Enemy set in each HurtPlayer (its blows
        /// read them as they start), and the nearest of each that HurtEnem, Ai and HurtPlayer find between waves
        /// and in waves without helpers.</summary>
        private static void MainFarCharacters(WaveScene scene)
        {
            // Both sit 2000 units out on opposite sides in x, far from every point in MainPoints,
            // where the furthest is 48 units from Earth.
            scene.FarAlly = Obj("FarAlly", -2000, -2000, "Ally");
            scene.FarEnemy = Obj("FarEnemy", 2000, -2000, "Enemy");
        }

        /// <summary>The enemy templates the spawners copy (EnemyAttacks.cs adds the bosses' guns and phases).</summary>
        private static void MainEnemies(WaveScene scene)
        {
            // Builds and stores each template in one call; a repeated name replaces the earlier
            // dictionary entry.
            void Enemy(string name, int health, int minDamage, int maxDamage) =>
                scene.Enemies[name] = Fighter(scene, name, "Enemy", health, minDamage, maxDamage);
            Enemy("Raditz", 100, 5, 15);
            Enemy("Saibaman", 40, 3, 8);
            Enemy("Nappa", 150, 8, 16);
            Enemy("Vegeta", 200, 10, 20);
            Enemy("Oozaru", 300, 12, 24);
            Enemy("Reecom", 150, 8, 16);
            Enemy("Jess", 120, 8, 16);
            Enemy("Butter", 120, 8, 16);
            Enemy("Ginyu", 200, 10, 20);
            Enemy("FreezaFinal", 300, 12, 24);
            Enemy("FreezaFinalPower", 400, 15, 30);
            Enemy("Yardrat", 50, 3, 8);
            // Made here but handed only to WaveControler.
            scene.Trovao = Prefab("trovao");
        }

        /// <summary>The helper templates that WaveControler.Next brings in with some waves.</summary>
        private static void MainAllies(WaveScene scene)
        {
            // All six helpers get the same values: 120 health and 6 to 14 damage.
            foreach (string name in new[] { "PiccoloBOM", "KuririnBOM", "YamchaBOM", "ChaosBOM", "KgohanBOM", "TenshinBOM" })
                scene.Allies[name] = Fighter(scene, name, "Ally", 120, 6, 14);
        }

        /// <summary>A character template: body, health bar, EnemyHealth (kills counted by Respawn's
        /// WaveControler), Ai and HurtPlayer; tag "Ally" makes it fight the enemies.</summary>
        private static GameObject Fighter(WaveScene scene, string name, string tag, int health, int minDamage, int maxDamage)
        {
            // Only the exact tag "Ally" counts; any other tag builds an enemy-side template.
            bool ally = tag == "Ally";
            GameObject fighter = Prefab(name, tag);
            Body(fighter);
            Add<Animator>(fighter, a => a.runtimeAnimatorController = new RuntimeAnimatorController(name));
            AudioSource sound = Add<AudioSource>(fighter);
            // This one panel is the health bar and also the gameOverUI of both EnemyHealth and
            // HurtPlayer.
            GameObject bar = Panel("HealthBar", true, fighter);
            // Unlike the Lobby's enemies, no experience or money is set here.
            Add<EnemyHealth>(fighter, e =>
            {
                e.MaxHealth = health;
                e.Allybool = ally;
                e.Player = scene.Player;
                e.Respawn = scene.Respawn;
                e.enemyPos = fighter.transform;
                e.healthBar = bar.GetComponent<RectTransform>();
                e.gameOverUI = bar;
            });
            // Every template, enemy or helper, gets the same movement values; only AllyBool
            // changes.
            Add<Ai>(fighter, a =>
            {
                a.AllyBool = ally;
                a.player = scene.Player.transform;
                a.moveSpeed = 3;
                a.minSpeed = 2;
                a.maxSpeed = 5;
                a.timeBetweenMove = 2;
            });
            Add<HurtPlayer>(fighter, h =>
            {
                h.Allybool = ally;
                h.player = scene.Player;
                // Every template starts pointing at the far characters, whatever its own tag.
                h.Ally = scene.FarAlly;
                h.Enemy = scene.FarEnemy;
                h.minDamageToGive = minDamage;
                h.maxDamageToGive = maxDamage;
                h.timetoatack = 1;
                h.MusicSource = sound;
                h.MusicClip = new AudioClip("punch");
                h.gameOverUI = bar;
            });
            return fighter;
        }

        /// <summary>Respawn holds WaveControler (the story waves and the stage's flag and FASE) and
        /// Spawn (the other spawner); Infinity spawns a random enemy every 25 seconds.</summary>
        private static void MainSpawners(WaveScene scene, string stage)
        {
            // Local lookups. A name missing from the dictionaries throws here, while the scene is
            // being built, not later when a wave starts.
            Transform Point(string name) => scene.Points[name];
            Transform Enemy(string name) => scene.Enemies[name].transform;
            Transform Ally(string name) => scene.Allies[name].transform;
            Add<WaveControler>(scene.Respawn, w =>
            {
                SetStageFlag(w, stage);
                // Main gets 1, and a stage gets its index in Stages plus 2, so the first entry
                // gives 2 and the third gives 4. A stage not found in Stages gives -1 + 2 = 1, the
                // same as main.
                w.FASE = stage == null ? 1 : Array.IndexOf(Stages, stage) + 2;
                w.Inimigos = 10;
                w.gameOverUI = scene.WavePanel;
                w.Player = scene.Player;
                w.Ads = scene.Ads;
                w.trovao = scene.Trovao;
                w.Ya = Point("Ya");
                w.Namek = Point("Namek");
                (w.Buraco, w.Buraco1, w.Buraco2, w.Buraco3, w.Buraco4) = (Point("Buraco"), Point("Buraco1"), Point("Buraco2"), Point("Buraco3"), Point("Buraco4"));
                (w.Centro, w.Centro1, w.Centro2, w.Centro3, w.Centro4, w.Centro5) = (Point("Centro"), Point("Centro1"), Point("Centro2"), Point("Centro3"), Point("Centro4"), Point("Centro5"));
                (w.Namek1, w.Namek2) = (Point("Namek1"), Point("Namek2"));
                (w.Raditz, w.Saibaman, w.Nappa, w.Vegeta, w.Oozaru) = (Enemy("Raditz"), Enemy("Saibaman"), Enemy("Nappa"), Enemy("Vegeta"), Enemy("Oozaru"));
                (w.Jess, w.Butter, w.Ginyu, w.Freezafinal, w.FreezafinalPower) = (Enemy("Jess"), Enemy("Butter"), Enemy("Ginyu"), Enemy("FreezaFinal"), Enemy("FreezaFinalPower"));
                (w.PiccoloBOM, w.KuririnBOM, w.YamchaBOM) = (Ally("PiccoloBOM"), Ally("KuririnBOM"), Ally("YamchaBOM"));
                (w.ChaosBOM, w.KgohanBOM, w.TenshinBOM) = (Ally("ChaosBOM"), Ally("KgohanBOM"), Ally("TenshinBOM"));
            });
            // Spawn sits on the same Respawn object as WaveControler. Its Raditz tuple also
            // carries the PiccoloBOM helper.
            Add<Spawn>(scene.Respawn, s =>
            {
                s.gameOverUI = scene.WavePanel;
                (s.Buraco, s.Namek1, s.Namek2) = (Point("Buraco"), Point("Namek1"), Point("Namek2"));
                (s.Y1, s.Y2, s.Y3, s.Y4, s.Y5) = (Point("Y1"), Point("Y2"), Point("Y3"), Point("Y4"), Point("Y5"));
                (s.Raditz, s.PiccoloBOM, s.Nappa, s.Vegeta, s.Oozaru) = (Enemy("Raditz"), Ally("PiccoloBOM"), Enemy("Nappa"), Enemy("Vegeta"), Enemy("Oozaru"));
                (s.Reecom, s.Jess, s.Butter, s.Ginyu) = (Enemy("Reecom"), Enemy("Jess"), Enemy("Butter"), Enemy("Ginyu"));
                (s.Freezafinal, s.FreezafinalPower, s.Yardrat) = (Enemy("FreezaFinal"), Enemy("FreezaFinalPower"), Enemy("Yardrat"));
            });
            // Infinity gets an object of its own and only enemy templates. These include Reecom
            // and Yardrat, which WaveControler is not given, and leave out Saibaman.
            Add<Infinity>(Obj("Infinity"), i =>
            {
                (i.Buraco, i.Namek1, i.Namek2) = (Point("Buraco"), Point("Namek1"), Point("Namek2"));
                (i.Inferior, i.Floresta, i.Caverna) = (Point("Inferior"), Point("Floresta"), Point("Caverna"));
                (i.Raditz, i.Nappa, i.Vegeta, i.Oozaru, i.Reecom) = (Enemy("Raditz"), Enemy("Nappa"), Enemy("Vegeta"), Enemy("Oozaru"), Enemy("Reecom"));
                (i.Jess, i.Butter, i.Ginyu) = (Enemy("Jess"), Enemy("Butter"), Enemy("Ginyu"));
                (i.Freezafinal, i.FreezafinalPower, i.Yardrat) = (Enemy("FreezaFinal"), Enemy("FreezaFinalPower"), Enemy("Yardrat"));
            });
        }

        /// <summary>The flag by which WaveControler.clicou picks the stage after this one.</summary>
        private static void SetStageFlag(WaveControler w, string stage)
        {
            // A listed stage sets exactly one flag; any other string sets none, since the switch
            // has no default.
            switch (stage)
            {
                case null: w.RaditzWave = true; break;
                case "5Saibaman": w.SaibamanWave = true; break;
                case "Nappa": w.NappaWave = true; break;
                case "Vegeta": w.VegetaWave = true; break;
                case "Oozaru": w.OozaruWave = true; break;
                case "Reecom": w.ReecoomWave = true; break;
                case "Ginyu": w.GinyuWave = true; break;
                case "Freeza": w.FreezaWave = true; break;
                case "PowerFreeza": w.FreezaPowerWave = true; break;
                case "Yardrat": w.YardratWave = true; break;
                case "Android19": w.Android19Wave = true; break;
                case "GokuVsGohanTeen": w.TeenGohanWave = true; break;
                case "Cell": w.CellWave = true; break;
                case "Celljr": w.CelljrWave = true; break;
            }
        }

        /// <summary>The buttons: revive (ReloadAds), rewarded video (AdsVideo) and restart or menu
        /// (StartB) on the game-over panel; pause (Reload), Menu and SOUGM on the HUD.</summary>
        private static void MainButtons(WaveScene scene)
        {
            GameObject gameOver = scene.GameOverPanel;
            // ReloadAds and AdsVideo get the same player, points, Next object, Respawn and
            // damageToGive; AdsVideo also takes the panel as its ui.
            Add<ReloadAds>(Obj("ReloadAds", parent: gameOver), r =>
            {
                r.Player = scene.Player;
                r.Earth = scene.Points["Earth"];
                r.Namek = scene.Points["Namek"];
                r.gameOverUI = gameOver;
                r.Next = scene.Next;
                r.Respawn = scene.Respawn;
                r.damageToGive = -20000;
            });
            Add<AdsVideo>(Obj("AdsVideo", parent: gameOver), a =>
            {
                a.ui = gameOver;
                a.Player = scene.Player;
                a.Earth = scene.Points["Earth"];
                a.Namek = scene.Points["Namek"];
                a.gameOverUI = gameOver;
                a.Nexty = scene.Next;
                a.Respawn = scene.Respawn;
                a.damageToGive = -20000;
            });
            // StartB gets the game-over panel as both ui and gameOverUi.
            Add<StartB>(Obj("StartB", parent: gameOver), s => { s.ui = gameOver; s.gameOverUi = gameOver; });
            // Reload's ui is the pause menu, which MainPanels creates hidden.
            Add<Reload>(Obj("Reload", parent: scene.Hud), r => r.ui = scene.PauseMenu);
            Add<Menu>(Obj("Menu", parent: scene.Hud), m => m.gameOverUi = gameOver);
            Add<SOUGM>(Obj("SOUGM", parent: scene.Hud));
        }
    }
}
