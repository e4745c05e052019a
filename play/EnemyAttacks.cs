/*
 * Builds the enemies' attack components for two scenes: the wave bosses, looked up by name in
 * scene.Enemies, and the training-ground ninjas of the lobby. Most shooters get their speed,
 * firing interval and projectile template, and have firePoint and Enempoint set to their own
 * transform. The shared builders Gun, KiShot, KiTrail and PushWave make the recurring pieces. In
 * the lobby, the local functions Camp, Ninja and Clone share one camp counter and the
 * MissionEnemies passed in, which builds each ninja's body, health and, for fighters, Ai and
 * HurtPlayer. The call reads the Player's Kirin component, so that component must already be on
 * the player.
 */
using UnityEngine;

namespace Play
{
    /// <summary>Enemy ranged attacks and enemy phases and helpers.</summary>
    public static partial class Scenes
    {
        /// <summary>The wave bosses' guns (Raditz's Makenko, Vegeta's Galic, Jess's blasts, Butter's rapid ki, Ginyu's
        /// Freeze, Freeza's discs, Freeza Power's Death Ball), each firing from the boss itself.</summary>
        private static void MainEnemyAttacks(WaveScene scene)
        {
            // One trail object serves every KiShot and the Freeze built below, so all of them
            // share it.
            GameObject trail = KiTrail();
            GameObject player = scene.Player;
            // These indexer lookups expect each boss name to be a key of scene.Enemies.
            GameObject raditz = scene.Enemies["Raditz"];
            // The shot flies at speed 10, and a new one comes every 3 to 6 seconds.
            Gun(raditz, KiShot("Makenko", trail), 10, 3, 6);

            GameObject vegeta = scene.Enemies["Vegeta"];
            Add<GalicGun>(vegeta, g =>
            {
                g.galic = Add<Galic>(Shot("Galic"));
                g.blastSpeed = 10;
                g.player = player;
                g.Player = player.transform;
                g.firePoint = g.Enempoint = vegeta.transform;
            });
            // BlasterAttack ignores the blast's collisions with its firePoint, so that is the shooter's own body.
            GameObject jess = scene.Enemies["Jess"];
            Add<BlasterAttack>(jess, b =>
            {
                b.blast = Add<Blast>(Shot("Blast"));
                b.blastSpeed = 10;
                b.maxDamageToGive = 10;
                b.TimeMinShot = 2;
                b.TimeMaxShot = 4;
                b.firePoint = b.Enempoint = jess.transform;
            });
            Add<RapidKiEnemy>(scene.Enemies["Butter"], r =>
            {
                r.blast = KiShot("KiBlast", trail);
                r.blastSpeed = 10;
                r.TimeMinShot = 3;
                r.TimeMaxShot = 5;
                r.TempoParaRa = 0.5f;
            });
            GameObject ginyu = scene.Enemies["Ginyu"];
            Add<FreezeGun>(ginyu, f =>
            {
                // The Freeze shot deals full damage (factor 1) and stuns for 2 seconds. Between
                // shots the gun waits 5 to 8 seconds, while timeBetweenShots is 3.
                f.freeze = Add<Freeze>(Shot("Freeze"), s => { s.Trail = trail; s.fatorDano = 1; s.tempoStun = 2; });
                f.blastSpeed = 10;
                f.timeBetweenShots = 3;
                f.minTime = 5;
                f.maxTime = 8;
                f.firePoint = f.Enempoint = ginyu.transform;
            });
            GameObject freeza = scene.Enemies["FreezaFinal"];
            Add<FreezaDiscgun>(freeza, d =>
            {
                d.freezaDisc = Add<Freezadisc>(Shot("Freezadisc"));
                d.blastSpeed = 12;
                d.player = player;
                d.Player = player.transform;
                d.firePoint = d.Enempoint = freeza.transform;
            });
            GameObject power = scene.Enemies["FreezaFinalPower"];
            Add<DeathBallGun>(power, d =>
            {
                // The Death Ball flies at 6, half the speed of the Freezadisc (12).
                d.deathBall = Add<Deathball>(Shot("Deathball", 1.5f));
                d.blastSpeed = 6;
                d.player = player;
                d.Player = player.transform;
                d.firePoint = d.Enempoint = power.transform;
            });
        }

        /// <summary>The ninjas of the training ground below the lobby, in camps 70 apart (beyond their chase radius
        /// and reach), seven to a row: the ranged attacks, then the phases and helpers. A camp's ninjas
        /// rest (inactive) until the Player comes within 40 of it (Options), like enemies out of sight, so their
        /// clocks start when the Player arrives. They count for no mission.</summary>
        private static void LobbyEnemyAttacks(GameObject player, MissionEnemies enemies)
        {
            GameObject trail = KiTrail();
            int camps = 0;
            GameObject Camp(string name)
            {
                // Camps fill rows of seven, and integer division picks the row. Camp 0 sits at
                // (-165, -181), camp 6 at (255, -181) and camp 7 at (-165, -251). Each camp's
                // place therefore depends on the order of the Camp calls below.
                GameObject camp = Obj(name + "Camp", -165 + 70 * (camps % 7), -181 - 70 * (camps / 7));
                // The counter goes up only after the position is taken, so the first camp uses
                // index 0.
                camps++;
                GameObject ninjas = Obj("Ninjas", parent: camp);
                // Ninja reparents each ninja under this hidden group, so the group's active state
                // switches the whole camp on or off.
                ninjas.SetActive(false);
                Add<Options>(camp, o => { o.Option = ninjas; o.Player = player; o.Point = camp; o.distancee = 40; });
                return ninjas;
            }
            GameObject Ninja(string name, int health, GameObject camp, float dx = 0, float dy = 0, bool fighter = true)
            {
                // Place makes one enemy (count 1) on a ring of radius 0, so it lands on the
                // group's position, and [0] takes that single enemy.
                GameObject ninja = enemies.Place(camp.transform, name, 1, health, fighter, 0)[0];
                // Without this the ninja would not be a child of the hidden group and would stay
                // active when the Player is far away.
                ninja.transform.SetParent(camp.transform);
                // The offset is applied after placing. With dx 6, for example, RogueNinja stands 6
                // units to the right of LeafNinja.
                ninja.transform.position += new Vector3(dx, dy, 0);
                ninja.GetComponent<EnemyHealth>().EnemyRpgNaoConta = true;
                return ninja;
            }
            // A clone or summoned beast: a fighter that is gone, not respawned, when beaten.
            GameObject Clone(string name, float lifetime)
            {
                // Clone does not go through Place, so a clone gets neither the RPG fields nor the
                // experience or money that Place sets.
                GameObject clone = Prefab(name, "Enemy");
                Body(clone);
                Add<Animator>(clone, a => a.runtimeAnimatorController = new RuntimeAnimatorController(name));
                GameObject bar = Panel("EnemyHealthBar", true, clone);
                Add<EnemyHealth>(clone, e =>
                {
                    e.bunshin = true;
                    e.Player = player;
                    e.MaxHealth = 100;
                    e.enemyPos = clone.transform;
                    e.healthBar = bar.GetComponent<RectTransform>();
                    e.gameOverUI = bar;
                });
                Add<Ai>(clone, a => { a.distanceToGo = 30; a.moveSpeed = 2; a.minSpeed = 2; a.maxSpeed = 4; a.timeBetweenMove = 1; });
                // EnemyHealth must be added before this line, because Hit reads its MaxHealth.
                // With 100, each blow deals 10 to 20.
                Add<HurtPlayer>(clone, enemies.Hit);
                // Passing a lifetime of 0 adds no DestroyOverTime, so the summon remains until it
                // is beaten. Bunshin clones vanish after 8 seconds.
                if (lifetime > 0) Add<DestroyOverTime>(clone, d => d.timeToDestroy = lifetime);
                return clone;
            }

            // Ranged attacks. Itachi's fire ball, kunai and Housenka are the guns his Susanoo (a phase, turned on by the
            // Player's Kirin) puts away.
            GameObject itachi = Ninja("Itachi", 600, Camp("Itachi"));
            // The Susanoo child starts inactive; SusanoItachi holds it together with the three
            // guns below.
            GameObject susanoo = Obj("Susanoo", parent: itachi);
            Body(susanoo, 1.5f, false);
            Add<Animator>(susanoo);
            susanoo.SetActive(false);
            Add<SusanoItachi>(itachi, s =>
            {
                s.Sasuke = player;
                s.Susanoo = susanoo;
                // The fire ball flies at 8 every 3 to 5 seconds. The kunai flies at 14 every 2 to
                // 4 seconds. Housenka comes in rapid bursts every 6 to 9 seconds.
                s.Gouka = Gun(itachi, KiShot("Gouka", trail), 8, 3, 5);
                s.kunai = Gun(itachi, KiShot("Kunai", trail), 14, 2, 4);
                s.House = Add<RapidKiEnemy>(itachi, r =>
                {
                    r.blast = KiShot("Housenka", trail);
                    r.blastSpeed = 8;
                    r.TimeMinShot = 6;
                    r.TimeMaxShot = 9;
                    r.TempoParaRa = 0.5f;
                });
            });
            // GetComponent<Kirin>() must find the component on the player here; otherwise this
            // line fails.
            player.GetComponent<Kirin>().Itachi = itachi;

            // One Sharingan effect object is shared by this ninja and LeafNinja.
            GameObject sharingan = Effect("SharinganEffect", 1);
            GameObject amaterasu = Ninja("AmaterasuNinja", 1500, Camp("Amaterasu"));
            Add<AmaterasuEnemy>(amaterasu, a =>
            {
                a.SharinganEffect = sharingan;
                a.makenko = Add<AmaterasuJutsuEnemy>(Shot("Amaterasu"), j => j.minDamageToGive = 1);
                a.blastSpeed = 8;
                a.minTime = 3;
                a.maxTime = 5;
                a.firePoint = a.Enempoint = amaterasu.transform;
            });
            // An allied caster (no Ai) and the rogue it burns: AMATERASUJUTSUENEMALLT takes over the flame and
            // flies it at the target its template names.
            GameObject duel = Camp("Duel");
            // With fighter false, Place adds no Ai and no HurtPlayer, so neither duelist walks.
            // LeafNinja gets a HurtPlayer of its own on the next lines, and the rogue gets none.
            GameObject leaf = Ninja("LeafNinja", 5000, duel, fighter: false);
            GameObject rogue = Ninja("RogueNinja", 5000, duel, 6, fighter: false);
            leaf.tag = "Ally";
            // Hit runs first and Allybool is set after it, so every field Hit sets is kept. With
            // 5000 health, Hit gives 500 to 1000 damage per blow.
            Add<HurtPlayer>(leaf, h => { enemies.Hit(h); h.Allybool = true; });
            GameObject blackFlame = Shot("BlackFlame");
            // The BlackFlame object carries both this component and the AMATERASUJUTSUENEMALLT
            // below, and LeafNinja's makenko points at this one.
            AmaterasuJutsuEnemy flame = Add<AmaterasuJutsuEnemy>(blackFlame, j => j.minDamageToGive = 1);
            // The target field, named player, is set to the rogue, so the flame flies at
            // RogueNinja and deals 10 to 20 damage.
            Add<AMATERASUJUTSUENEMALLT>(blackFlame, j => { j.player = rogue; j.speed = 8; j.minDamageToGive = 10; j.maxDamageToGive = 20; });
            Add<AmaterasuEnemy>(leaf, a =>
            {
                a.Allybool = true;
                a.SharinganEffect = sharingan;
                a.makenko = flame;
                a.blastSpeed = 8;
                a.minTime = 3;
                a.maxTime = 5;
                a.firePoint = a.Enempoint = leaf.transform;
            });

            // The water falls on its target from above; a rock (tag Mapa) beside the ninja stops what falls on it.
            GameObject suitonCamp = Camp("Suiton");
            GameObject suiton = Ninja("SuitonNinja", 300, suitonCamp);
            Makenko water = KiShot("Suiton", trail);
            // Onda marks the falling wave. maxDamageToGive is raised to 30 after KiShot has set up
            // the shot.
            water.Onda = true;
            water.maxDamageToGive = 30;
            Add<OndaSuiton>(suiton, o => { o.makenko = water; o.blastSpeed = 5; o.minTime = 3; o.maxTime = 5; o.Enempoint = suiton.transform; });
            // The rock is a child of the camp's hidden ninja group, so it appears and disappears
            // with the group.
            Body(Obj("Rock", 10, 0, "Mapa", suitonCamp), 1, false);

            GameObject chidori = Prefab("Chidori");
            Body(chidori, 2, false);
            Add<Animator>(chidori);
            Add<Destroy>(chidori, d => d.time = 4);
            Add<Chidorenemy>(Ninja("ChidoriNinja", 300, Camp("Chidori")), c => { c.Chidorii = Add<ChidoriJutsuEnemy>(chidori); c.minTime = 3; c.maxTime = 5; });
            GameObject nagashi = Prefab("Nagashi");
            Add<Nagashi>(nagashi);
            Add<Destroy>(nagashi, d => d.time = 1);
            // Nagas starts as 26 empty slots.
            Add<ChidoriNagashi>(Ninja("NagashiNinja", 300, Camp("Nagashi")), c => { c.Nagashi = nagashi; c.Nagas = new GameObject[26]; c.tempo = 4; });
            Add<CHibaku>(Ninja("ChibakuNinja", 300, Camp("Chibaku")), c => { c.Chibak = Effect("Chibak", 3); c.tempo = 4; c.Player = player; c.ChibakuDamage = 100; });
            Add<KageMane>(Ninja("ShadowNinja", 300, Camp("Shadow")), k => k.Mane = Prefab("Shadow"));
            Add<NewHakke>(Ninja("HakkeNinja", 300, Camp("Hakke")), h =>
            {
                h.Hakke = Prefab("Hakke");
                h.Sound = Effect("HakkeSound", 1);
                h.Tempo = 4;
                h.TempoAcaba = 2;
                h.fator = 2;
            });
            Add<RaiAtak>(Ninja("RaiNinja", 300, Camp("Rai")), r => { r.tempo = 1; r.Player = player; r.Shinra = PushWave("RaiWave", 1); });
            Add<ShinraPush>(Ninja("ShinraNinja", 300, Camp("Shinra")), s => { s.Shinra = PushWave("ShinraWave", 3); s.Tempo = 4; });
            // Each call makes a separate bone effect with its own body that deals 10 damage on
            // touch.
            GameObject Bone(string name)
            {
                GameObject bone = Effect(name, 0.3f);
                Body(bone, 1, false);
                Add<TouchDamageEnemy>(bone, t => t.Damage = 10);
                return bone;
            }
            Add<Sawarabi>(Ninja("BoneNinja", 300, Camp("Bone")), s =>
            {
                (s.Sa1, s.Sa2, s.Sa3) = (Bone("Bone1"), Bone("Bone2"), Bone("Bone3"));
                s.Mai = Effect("BoneWarning", 6);
                s.SomS = Effect("BoneSound", 0.1f);
                s.SomA = Effect("BoneCry", 2);
                s.MinTime = 8;
                s.MaxTime = 10;
                s.timeToSa = 0.05f;
            });
            // GaaraDefense reads the four waves' bodies before it throws any: the template stands for each.
            GameObject sand = Effect("SandWave", 2);
            Body(sand);
            Add<GaaraShell>(sand);
            Add<GaaraDefense>(Ninja("SandNinja", 300, Camp("Sand")), g =>
            {
                // All five wave fields point at the same template object.
                g.Onda = g.OndaCima = g.OndaBaixo = g.OndaEsquerda = g.OndaDireita = sand;
                g.Timetouse = 3;
                g.speed = 6;
            });
            GameObject kait = Prefab("Kait");
            Body(kait, 2.5f, false);
            Add<TouchDamageEnemy>(kait, t => t.Damage = 20);
            Add<Kaiten>(Ninja("KaitenNinja", 300, Camp("Kaiten")), k => { k.Kait = kait; k.Tempo = 4; k.duracao = 2; });

            // Phases and helpers.
            Add<Akimichi>(Ninja("AkimichiNinja", 300, Camp("Akimichi")));
            Add<Armor>(Ninja("ArmorNinja", 300, Camp("Armor")));
            GameObject fast = Ninja("FastNinja", 300, Camp("Fast"));
            Add<Befaster>(fast, b =>
            {
                // This reads the controller that Place gave the ninja, so it must come after the
                // Ninja call.
                b.Normal = fast.GetComponent<Animator>().runtimeAnimatorController;
                b.Faster = new RuntimeAnimatorController("FastNinjaRun");
                // Setting minTime and maxTime to the same value gives a fixed interval of 4.
                b.minTime = b.maxTime = 4;
            });
            GameObject susano = Ninja("SusanoNinja", 300, Camp("Susano"));
            GameObject su = Obj("Susano", parent: susano);
            Body(su, 1.5f, false);
            Add<Animator>(su);
            su.SetActive(false);
            Add<ActivateSusano>(susano, a => { a.Su = su; a.tempo = 4; });
            Add<BunshinNoJutsu>(Ninja("BunshinNinja", 300, Camp("Bunshin")), b => { b.Bunshin = Clone("Bunshin", 8); b.TempoEntreBunshins = 6; b.NumeroBunshins = 2; });
            // Karin heals the three beside her; at 100 health or less they stand still by her.
            GameObject team = Camp("Karin");
            GameObject karin = Ninja("Karin", 300, team);
            // Juugo stands 3 units above Karin. TakaSasuke and Suigetsu, made below, stand 3 to
            // her left and 3 to her right.
            GameObject juugo = Ninja("Juugo", 100, team, 0, 3);
            Add<SenniK>(juugo, s =>
            {
                // As with FastNinja, Normal keeps the controller that Place set.
                s.Normal = juugo.GetComponent<Animator>().runtimeAnimatorController;
                s.Senin = new RuntimeAnimatorController("JuugoSennin");
                s.tempoDeRegen = 1;
            });
            Add<KarinHeal>(karin, k =>
            {
                k.Kaarin = karin;
                // These Ninja calls receive the existing team group, so they create no new camp
                // and do not move the counter.
                k.Sasuke = Ninja("TakaSasuke", 100, team, -3);
                k.Suigetsu = Ninja("Suigetsu", 100, team, 3);
                k.Juugo = juugo;
            });
            // The summoned beast stays until it is beaten, because its lifetime is 0.
            Add<Kuchiose>(Ninja("Summoner", 300, Camp("Summoner")), k => { k.Bunshin = Clone("Summon", 0); k.TempoEntreBunshins = 5; k.NumeroBunshins = 1; });
            Add<Casulo>(Ninja("CocoonNinja", 300, Camp("Cocoon")), c => c.Casul = Effect("Cocoon", 10));
        }

        /// <summary>A MakenkoGun on the enemy, firing the shot from its own body every minTime to maxTime seconds.</summary>
        private static MakenkoGun Gun(GameObject enemy, Makenko shot, float speed, float minTime, float maxTime) =>
            Add<MakenkoGun>(enemy, g =>
            {
                // Gun returns the component, so SusanoItachi can keep Itachi's guns as fields.
                g.makenko = shot;
                g.blastSpeed = speed;
                g.minTime = minTime;
                g.maxTime = maxTime;
                g.firePoint = g.Enempoint = enemy.transform;
            });

        /// <summary>A shot that Makenko flies, at full damage, leaving a trail.</summary>
        private static Makenko KiShot(string name, GameObject trail) =>
            Add<Makenko>(Shot(name), m => { m.fatorDano = 1; m.Trail = trail; });

        /// <summary>
        /// Each call makes a new trail; each of the two builders calls it once.
        /// </summary>
        private static GameObject KiTrail() => Effect("KiTrail", 0.1f);

        /// <summary>A push that swells from the ninja (ScaleMore) and hurts what it reaches.</summary>
        private static GameObject PushWave(string name, float radius)
        {
            GameObject wave = Effect(name, 0.5f);
            // The radius sizes the wave's body, for example 3 for ShinraWave and 1 for RaiWave.
            Body(wave, radius, false);
            Add<ScaleMore>(wave);
            return wave;
        }
    }
}
