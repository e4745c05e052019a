/*
 * Wires the Lobby Player's close-range techniques. LobbyCloseRange adds each technique component
 * to the Player and fills in its templates, stamina costs and timings. It builds two ally
 * templates through CloseRangeAlly, and a distant Kabuto through IsanamiKabuto for ISANAMI. The
 * clone template is shared by KageBunshin and by the summon's own Kuchiose. Bekyubi reads the
 * summon's animator controller, so the summon is built before those three components are added.
 * Kabuto reads the SpawnController of the active object named Enemy, so that object must exist
 * with an EnemyHealth when this runs.
 */
using UnityEngine;

namespace Play
{
    /// <summary>The player's close-range techniques.</summary>
    public static partial class Scenes
    {
        /// <summary>The ninja's close-range buttons on the Lobby Player: each strikes the nearest enemy (HurtEnem.enemy)
        /// when it is in range; clones and the summon fight beside the Player; ISANAMI freezes Kabuto.</summary>
        private static void LobbyCloseRange(GameObject player)
        {
            Add<NarutoTeleport>(player, t => { t.StaminaCusto = 20; t.Delay = 3; t.TempoTele = 0.5f; t.fator = 3; });

            // Nijuha and NijuhaShow below share one Hakkeshou effect and one sound template, which
            // destroys itself after 0.5 s; both use 0.5 s between hits and 4 s in all.
            GameObject hakke = Effect("Hakkeshou", 4);
            GameObject sound = Prefab("HakkeSound");
            Add<AudioSource>(sound, a => a.clip = new AudioClip("Hakke"));
            Add<DestroyOverTime>(sound, d => d.timeToDestroy = 0.5f);
            Add<Nijuha>(player, n => { n.HakkeHy = hakke; n.Sound = sound; n.Damage = 8; n.TempoEntreHits = 0.5f; n.TempoTotal = 4; });
            // NijuhaShow is not added here but read from the Player, so it must already be on it.
            // One tuple assignment gives it the same effect, sound and timing as Nijuha, with a
            // stamina cost of 60.
            NijuhaShow show = player.GetComponent<NijuhaShow>();
            (show.HakkeHy, show.Sound, show.StaminaGasto, show.TempoEntreHits, show.TempoTotal) = (hakke, sound, 60, 0.5f, 4);

            // Omote and UraHenge lift the enemy on a body that their Update drives up and down.
            GameObject omote = Prefab("OmoteHenge");
            Add<Rigidbody2D>(omote);
            Add<Omote>(player, o => { o.OmoteHenge = omote; o.StaminaCusto = 20; o.Delay = 3; o.tempo = 1.5f; o.fator = 2; });
            GameObject ura = Prefab("UraHenge");
            Add<Rigidbody2D>(ura);
            Add<UraHenge>(player, u =>
            {
                // UraHenge costs twice Omote's stamina (40 against 20), has a Delay of 5 instead
                // of 3, and adds its own UraAtak effect.
                u.UraaHenge = ura; u.UraAtak = Effect("UraAtak", 3); u.StaminaCusto = 40; u.Delay = 5; u.tempo = 6; u.fator = 3;
            });
            Add<Paralize>(player, p => { p.Terra = Effect("Terra", 0); p.DistanceToUse = 3; p.chakra = 10; });

            // GameObject.Find only returns active objects, so the HUD must be active here or the
            // timer label gets a null parent.
            GameObject hud = GameObject.Find("HUD");
            Add<ISANAMI>(player, i => { i.Kabuto = IsanamiKabuto(player); i.Texto = Label("IzanamiTimer", "", hud); i.timer = 10; });

            // Clone: 50 health and 5–10 damage. Summon: 300 health and 15–30 damage. The summon's
            // Kuchiose gets the clone template with a count of 1 and 3 s between clones.
            GameObject clone = CloseRangeAlly(player, "Bunshin", 50, 5, 10);
            GameObject summon = CloseRangeAlly(player, "Kuchiose", 300, 15, 30);
            Add<Kuchiose>(summon, k => { k.Bunshin = clone; k.NumeroBunshins = 1; k.TempoEntreBunshins = 3; });
            // Kuch holds the summon template until the first summon, so Bekyubi always finds one.
            Add<KageBunshin>(player, k =>
            {
                k.bunshin = clone; k.Kuchioe = k.Kuch = summon; k.staminaDown = 20; k.Tempo = 5; k.StaminaKuchi = 40; k.TempoKu = 20;
            });
            Add<Bekyubi>(player, b =>
            {
                // Bekyubi's Naruto controller is the one CloseRangeAlly put on the summon's
                // Animator, so its two looks are the summon's own controller and Kyuubi.
                b.Naruto = summon.GetComponent<Animator>().runtimeAnimatorController;
                b.Kyuubi = new RuntimeAnimatorController("Kyuubi");
                b.StaminaCost = 40;
                b.time = 10;
            });
        }

        /// <summary>A clone or summon template: tag Ally, it walks to the nearest enemy (Ai) and hits it (HurtPlayer);
        /// its EnemyHealth (bunshin) removes it when it falls.</summary>
        private static GameObject CloseRangeAlly(GameObject player, string name, int health, int minDamage, int maxDamage)
        {
            // The Ally tag is one of the three tags Program.Screen lists as characters.
            GameObject ally = Prefab(name, "Ally");
            Body(ally);
            Add<Animator>(ally, a => a.runtimeAnimatorController = new RuntimeAnimatorController(name));
            // One child panel is handed to EnemyHealth as healthBar, through its RectTransform,
            // and as gameOverUI to both EnemyHealth and HurtPlayer.
            GameObject bar = Panel("HealthBar", true, ally);
            Add<EnemyHealth>(ally, e =>
            {
                // The chained assignment sets both flags to true.
                e.Allybool = e.bunshin = true;
                e.Player = player;
                e.MaxHealth = health;
                e.enemyPos = ally.transform;
                e.healthBar = bar.GetComponent<RectTransform>();
                e.gameOverUI = bar;
            });
            Add<Ai>(ally, a => { a.AllyBool = true; a.distanceToGo = 30; a.moveSpeed = 3; a.minSpeed = 2; a.maxSpeed = 5; a.timeBetweenMove = 1; });
            Add<HurtPlayer>(ally, h =>
            {
                h.Allybool = true;
                // Both player and Ally point at the Player. Enemy is whatever active object is
                // named Enemy at this moment, or null if there is none.
                h.player = h.Ally = player;
                h.Enemy = GameObject.Find("Enemy");
                // Each ally template gets its own AudioSource, taken from Add's return value.
                h.MusicSource = Add<AudioSource>(ally);
                h.MusicClip = new AudioClip("Hit");
                h.gameOverUI = bar;
                h.minDamageToGive = minDamage;
                h.maxDamageToGive = maxDamage;
                h.timetoatack = 1;
            });
            return ally;
        }

        /// <summary>Kabuto, far from the lobby and the mission places: an enemy with shots (MakenkoGun, FreezeGun), a
        /// gravity snare (CHibaku) and a sage form (SenniK), all of which ISANAMI turns off.</summary>
        private static GameObject IsanamiKabuto(GameObject player)
        {
            // Kabuto stands at (700, 300) with the Enemy tag. It has 2000 health and gives 1000
            // exp and 100 money.
            GameObject kabuto = Obj("Kabuto", 700, 300, "Enemy");
            Body(kabuto);
            Add<Animator>(kabuto, a => a.runtimeAnimatorController = new RuntimeAnimatorController("Kabuto"));
            GameObject bar = Panel("EnemyHealthBar", true, kabuto);
            // The hostage is looked up once and used below as both Ally and Enemy of Kabuto's
            // HurtPlayer.
            GameObject hostage = GameObject.Find("KidnappedGenin");
            Add<EnemyHealth>(kabuto, e =>
            {
                e.RPG = true;
                e.Player = player;
                e.MaxHealth = 2000;
                e.expToGive = 1000;
                e.moneyToGive = 100;
                e.enemyPos = kabuto.transform;
                e.healthBar = bar.GetComponent<RectTransform>();
                // Kabuto reuses the spawn controller of the object named Enemy.
                e.SpawnController = GameObject.Find("Enemy").GetComponent<EnemyHealth>().SpawnController;
            });
            Add<Ai>(kabuto, a => { a.distanceToGo = 30; a.moveSpeed = 3; a.minSpeed = 2; a.maxSpeed = 5; a.timeBetweenMove = 1; });
            Add<HurtPlayer>(kabuto, h =>
            {
                h.player = player;
                h.Ally = h.Enemy = hostage;
                h.MusicSource = Add<AudioSource>(kabuto);
                h.MusicClip = new AudioClip("Hit");
                h.gameOverUI = bar;
                h.minDamageToGive = 20;
                h.maxDamageToGive = 40;
                h.timetoatack = 1;
            });
            // A single trail template serves both the Makenko and the Freeze shots.
            GameObject trail = Effect("KabutoTrail", 0.2f);
            Add<MakenkoGun>(kabuto, g =>
            {
                // Both guns fire from and aim at Kabuto's own transform. Makenko's minTime and
                // maxTime are 3 and 6, against Freeze's 5 and 8, and Freeze adds a stun time of 2.
                g.makenko = Add<Makenko>(Shot("Makenko"), m => { m.Trail = trail; m.fatorDano = 1; });
                g.firePoint = g.Enempoint = kabuto.transform;
                g.blastSpeed = 8;
                (g.minTime, g.maxTime) = (3, 6);
            });
            Add<FreezeGun>(kabuto, g =>
            {
                g.freeze = Add<Freeze>(Shot("Freeze"), f => { f.Trail = trail; f.fatorDano = 1; f.tempoStun = 2; });
                g.firePoint = g.Enempoint = kabuto.transform;
                g.blastSpeed = 8;
                (g.minTime, g.maxTime) = (5, 8);
            });
            Add<CHibaku>(kabuto, c => { c.Chibak = Effect("Chibaku", 2); c.Player = player; c.tempo = 10; c.ChibakuDamage = 100; });
            Add<SenniK>(kabuto, s =>
            {
                // Normal is the Kabuto controller set above, so the Animator must be added before
                // SenniK.
                s.Normal = kabuto.GetComponent<Animator>().runtimeAnimatorController;
                s.Senin = new RuntimeAnimatorController("KabutoSennin");
                s.tempoDeRegen = 0.5f;
            });
            return kabuto;
        }
    }
}
