using UnityEngine;
using UnityEngine.UI;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>"Lobby": the RPG mode. The character creator and save (Dados), the Player with its stats,
        /// health and stamina, its HUD, the pickups and an enemy to hurt.</summary>
        private static void Lobby()
        {
            Label("LobbyTitle", "Lobby");
            // Dados comes before the Player, so its Start loads the save before the Player's scripts start.
            GameObject dados = Obj("Dados");
            GameObject player = LobbyPlayer();
            LobbyHud(player, dados);
            LobbyCreator(dados, player);
            LobbyPlaces(player);
            // One SpawnController template (ContrOlrena) takes every fallen RPG enemy and brings it back.
            GameObject spawnController = Prefab("SpawnController");
            Add<ContrOlrena>(spawnController);
            LobbyEnemy(player, spawnController);
            MissionEnemies enemies = LobbyMissions(player, spawnController);
            Body(Obj("RestoreHp", 48, -61, "RestoreHp"), rigidbody: false);
            Body(Obj("RestoreStamina", 42, -61, "RestoreStamina"), rigidbody: false);
            LobbyTechniques(player);
            LobbyEnemyMovement(player, enemies);
            LobbyEnemyAttacks(player, enemies);
            LobbyWorld(player, spawnController);
            TileMap();
        }

        /// <summary>The Player at the spawn point Dados.Creation uses, with a new character's values, its Hair,
        /// its rank accessory (Ace), the Kaiten shield that kaitenn turns on, the Susano that its modes turn on,
        /// the camera that follows it and its melee and ninja shots.</summary>
        private static GameObject LobbyPlayer()
        {
            GameObject player = Obj("Player", 45, -61, "Player");
            Body(player);
            Add<Animator>(player, a => a.runtimeAnimatorController = new RuntimeAnimatorController("P1"));
            AudioSource sound = Add<AudioSource>(player);
            GameObject hair = Obj("Hair", parent: player);
            Add<Animator>(hair);
            GameObject ace = Obj("Ace", parent: player);
            Add<Animator>(ace);
            ace.SetActive(false);
            GameObject kaiten = Obj("Kaiten", parent: player);
            Body(kaiten, 1.5f, false);
            kaiten.SetActive(false);
            // Susano2 and Mangekyou turn it on; SUsano mirrors the Player's movement on it.
            GameObject susano = Obj("Susano", parent: player);
            Body(susano, 1, false);
            Add<Animator>(susano, a => a.runtimeAnimatorController = new RuntimeAnimatorController("Susano"));
            Add<SUsano>(susano, s => s.Sasuke = player);
            susano.SetActive(false);
            GameObject camera = Obj("MainCamera", 45, -61);
            camera.transform.position += new Vector3(0, 0, -10);
            Add<Camera>(camera);
            Add<Camerafollow>(camera, c => { c.followTarget = player; c.moveSpeed = 5; });

            Add<PlayerStats>(player, s =>
            {
                s.Player = player;
                s.Ace = ace;
                s.Rank = "Student";
                s.currentLevel = 1;
                s.Stats = 3;
                s.SenzuCost = 50;
                s.Bandana = new RuntimeAnimatorController("Bandana");
                s.AnbuMask = new RuntimeAnimatorController("AnbuMask");
            });
            Add<PlayerHealth>(player, h => { h.RPG = true; h.playerMaxHealth = 1000; });
            Add<Stamina>(player, s => { s.RPG = true; s.control = 1; s.playerMaxStamina = 100; s.playerCurrentStamina = 100; });
            Add<HurtEnem>(player, h =>
            {
                h.RPG = true;
                h.Player = player;
                h.player = player.transform;
                h.playerFirst = player.transform;
                h.Hair = hair;
                h.MusicSource = sound;
                h.realminDamage = 10;
                h.realmaxDamage = 15;
                h.damageToReceive = 10;
            });
            Add<MoveJoystick>(player, m => { m.RPG = true; m.Hair = hair; m.Acessorio = ace; m.realmoveSpeed = 3.5f; });
            Add<PlayerTurn>(player, t => t.Player = player);
            // The ninja shot buttons; each shot flies along MoveJoystick.definition.
            Add<BlastPlayer>(player, b =>
            {
                b.player = b.firePoint = b.Enempoint = player.transform;
                b.kiblast = BlasteerPrefab("Blast", 10, 20);
                b.kiblastSpeed = 10;
                b.timeToClick = 0.5f;
                b.staminaCost = 10;
            });
            Add<HousenkaFraco>(player, h =>
            {
                h.kiblast = BlasteerPrefab("Housenka");
                h.kiblastSpeed = 8;
                h.timeToClick = 1;
                h.staminaCost = 15;
            });
            Add<KunaiUsu>(player, k =>
            {
                k.kiblast = BlasteerPrefab("Kunai");
                k.kiblastSpeed = 12;
                k.timeToClick = 0.5f;
                k.staminaCost = 5;
            });
            SusanoUser();
            Add<Missoes>(player);
            Add<TextoTexto>(player);
            Add<kaitenn>(player, k => k.Kaiten = kaiten);
            Add<NijuhaShow>(player);
            return player;
        }

        /// <summary>The HUD texts and bars that PlayerStats, PlayerHealth, ChangeHpColor and TextoTexto write, and
        /// the clan-skill buttons PlayerStats shows by level.</summary>
        private static void LobbyHud(GameObject player, GameObject dados)
        {
            GameObject hud = Panel("HUD");
            PlayerStats stats = player.GetComponent<PlayerStats>();
            stats.Dados = dados;
            stats.rank = Label("Rank", "", hud);
            stats.Level = Label("Level", "", hud);
            stats.Power = Label("Exp", "", hud);
            stats.SenzuQuant = Label("Senzu", "", hud);
            stats.ZenniQuant = Label("Zenni", "", hud);

            GameObject statsPanel = Panel("StatsPanel", true, hud);
            stats.Level2 = Label("Level2", "", statsPanel);
            stats.Power2 = Label("Exp2", "", statsPanel);
            stats.Health = Label("Health", "", statsPanel);
            stats.MinDamage = Label("Damage", "", statsPanel);
            stats.Speed = Label("Speed", "", statsPanel);
            stats.Energy = Label("Energy", "", statsPanel);
            stats.Statos = Label("Stats", "", statsPanel);

            GameObject skills = Panel("Skills", true, hud);
            stats.HousenkaFraco = Panel("HousenkaFraco", false, skills);
            stats.Sharingan = Panel("Sharingan", false, skills);
            stats.MS = Panel("MS", false, skills);
            stats.Gouka = Panel("Gouka", false, skills);
            stats.Hakke = Panel("Hakke", false, skills);
            stats.Byakugan = Panel("Byakugan", false, skills);
            stats.Kunai = Panel("Kunai", false, skills);
            stats.Shuri = Panel("Shuri", false, skills);
            stats.Windmill = Panel("Windmill", false, skills);
            stats.Tag = Panel("Tag", false, skills);
            stats.Armas = Panel("Armas", false, skills);

            PlayerHealth health = player.GetComponent<PlayerHealth>();
            health.healthBar = Panel("HealthBar", true, hud).GetComponent<RectTransform>();
            health.Textou = Label("Defeated", "", hud);
            GameObject slider = Panel("HealthSlider", true, hud);
            Image fill = Add<Image>(Panel("Fill", true, slider));
            Add<Slider>(slider);
            Add<ChangeHpColor>(slider, c => { c.playerHealth = health; c.Fill = fill; });
            player.GetComponent<TextoTexto>().Texto = Label("Message", "", hud);
        }

        /// <summary>Dados with its Create panel (hidden until Dados shows it), the preview Images, and the
        /// placeholder sprites and controllers its buttons choose from.</summary>
        private static void LobbyCreator(GameObject dados, GameObject player)
        {
            GameObject create = Panel("Create", false);
            Image outfit = Add<Image>(Panel("OutfitPreview", true, create));
            Image clan = Add<Image>(Panel("ClanPreview", true, create));
            Image hair = Add<Image>(Panel("HairPreview", true, create));
            Add<Dados>(dados, d =>
            {
                d.Player = player;
                d.Hairs = player.transform.Find("Hair").gameObject;
                d.Create = create;
                d.Atual = outfit;
                d.clan = clan;
                d.Hair = hair;
                d.P1c = new Sprite("P1c"); d.P2c = new Sprite("P2c"); d.P3c = new Sprite("P3c");
                d.P4c = new Sprite("P4c"); d.P5c = new Sprite("P5c");
                d.h1c = new Sprite("h1c"); d.h2c = new Sprite("h2c"); d.h3c = new Sprite("h3c");
                d.clan1 = new Sprite("clan1"); d.clan2 = new Sprite("clan2"); d.clan3 = new Sprite("clan3");
                d.P1 = new RuntimeAnimatorController("P1"); d.P2 = new RuntimeAnimatorController("P2");
                d.P3 = new RuntimeAnimatorController("P3"); d.P4 = new RuntimeAnimatorController("P4");
                d.P5 = new RuntimeAnimatorController("P5");
                d.H1 = new RuntimeAnimatorController("H1"); d.H2 = new RuntimeAnimatorController("H2");
                d.H3 = new RuntimeAnimatorController("H3"); d.H4 = new RuntimeAnimatorController("H4");
            });
        }

        /// <summary>The objects the Player's scripts reach in the Lobby: the banner and the interstitial ad
        /// (Missoes, PlayerHealth), the island a defeated player is sent to and the lobby spot missions return to.</summary>
        private static void LobbyPlaces(GameObject player)
        {
            GameObject banner = Obj("Banner");
            Add<Banner>(banner);
            GameObject ads = Obj("Propaganda");
            // AdScript.ui: a screen that asks for an ad while it is open; nothing opens it in the Lobby.
            Add<AdScript>(ads, a => a.ui = Panel("AdScreen", false));
            GameObject island = Obj("Ilha", 45, -80);
            GameObject lobby = Obj("LobbySpot", 45, -61);
            PlayerHealth health = player.GetComponent<PlayerHealth>();
            health.ADS = ads;
            health.Ilha = island;
            Missoes missoes = player.GetComponent<Missoes>();
            missoes.Banner = banner;
            missoes.Propaganda = ads;
            missoes.lobby = lobby.transform;
        }

        /// <summary>An RPG enemy near the spawn point, with its health bar; a death hands it to a SpawnController
        /// (ContrOlrena) that brings it back.</summary>
        private static void LobbyEnemy(GameObject player, GameObject spawnController)
        {
            GameObject enemy = Obj("Enemy", 45, -56, "Enemy");
            Body(enemy);
            RectTransform bar = Panel("EnemyHealthBar", true, enemy).GetComponent<RectTransform>();
            Add<EnemyHealth>(enemy, e =>
            {
                e.RPG = true;
                e.Player = player;
                e.MaxHealth = 100;
                e.expToGive = 500;
                e.moneyToGive = 30;
                e.enemyPos = enemy.transform;
                e.healthBar = bar;
                e.SpawnController = spawnController;
            });
        }
    }
}
