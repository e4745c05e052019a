using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class EnemyMovementTests
    {
        private static GameObject Player => GameObject.Find("Player");
        private static int Health => Player.GetComponent<PlayerHealth>().playerCurrentHealth;

        /// <summary>Sets the Lobby's Player at the given offset from a boss's place and waits a frame, in which
        /// ActiveNearby switches the boss on; returns the boss (null if it is still off).</summary>
        private static GameObject Visit(string boss, float x = 0, float y = 0)
        {
            Player.transform.position = GameObject.Find(boss + "Place").transform.position + new Vector3(x, y, 0);
            Game.Do("wait 0.02");
            return GameObject.Find(boss);
        }

        private static float Distance(GameObject a) => Vector2.Distance(a.transform.position, Player.transform.position);

        [Fact]
        public void BossesComeOnNearThePlayerAndWalkHopGrabFlyRunAndJumpAsTheirScriptsSay()
        {
            Game.Start("Lobby");
            Game.Do("wait 0.02");
            Assert.NotNull(GameObject.Find("Enemy"));
            Assert.Null(GameObject.Find("Sasuke"));

            // Teleport: within 11 units a series of hops around the player, the Sharingan shown once.
            GameObject sasuke = Visit("Sasuke");
            Assert.Null(GameObject.Find("Enemy"));
            Game.Do("wait 2.4");
            Assert.NotNull(GameObject.Find("SharinRin(Clone)"));
            Assert.InRange(Distance(sasuke), 0, 7.1f);

            // tsukiome: a dash, then the grab holds the player under the Tsukuyomi image and takes 170.
            tsukiome itachi = Visit("TsukuyomiItachi").GetComponent<tsukiome>();
            for (int i = 0; i < 40 && !itachi.Atk; i++) Game.Do("wait 0.1");
            Vector3 held = Player.transform.position;
            int health = Health;
            Assert.True(GameObject.Find("Tsukuyomi").activeSelf);
            Game.Do("wait 1.6");
            Assert.Equal(held, Player.transform.position);
            Assert.True(Health <= health - 160);
            Assert.Null(GameObject.Find("Tsukuyomi"));

            GameObject gaara = Visit("Gaara");
            Game.Do("wait 4.1");
            Assert.True(gaara.GetComponent<FlyGarra>().Fly);
            Assert.True(gaara.transform.Find("Sand").gameObject.activeSelf);
            Assert.Equal(14, gaara.GetComponent<Ai>().maxSpeed);

            // Ai walks Danzou to the player; Danzou, hurt under 100, heals and jumps onto the player.
            GameObject danzou = Visit("Danzou", -5);
            Game.Do("wait 1");
            Assert.InRange(Distance(danzou), 1.5f, 9);
            Game.Do("click Danzou EnemyHealth.HurtEnemy 450", "wait 0.02");
            Assert.Equal(Player.transform.position, danzou.transform.position);
            Assert.Equal((500, 1), (danzou.GetComponent<EnemyHealth>().CurrentHealth, danzou.GetComponent<Danzou>().count));

            // Nav: Tayuya's agent runs to the player 10 units off at 8 a second.
            GameObject tayuya = Visit("Tayuya", 5, 10);
            Game.Do("wait 0.5");
            Assert.InRange(Distance(tayuya), 5.5f, 6.5f);
        }

        [Fact]
        public void BlowsContactsAndCurrentsHurtThePlayerOrTheEnemiesAndThePainShieldEndsKi()
        {
            // HurtPlayer of a helper: Piccolo walks to Raditz and beats him; the Saibaman hurts on touch.
            Game.Start("main");
            Game.Do("click Respawn WaveControler.Next", "wait 0.02");
            EnemyHealth raditz = GameObject.Find("Raditz(Clone)").GetComponent<EnemyHealth>();
            Game.Do("wait 3");
            Assert.True(raditz.CurrentHealth < raditz.MaxHealth);
            WaveControler.waveNumber = "Saibaman";
            Game.Do("click Respawn WaveControler.Next", "wait 0.02");
            int health = Health;
            HurtPlayer blows = GameObject.Find("Saibaman(Clone)").GetComponent<HurtPlayer>();
            (blows.minDamageToGive, blows.maxDamageToGive) = (0, 0); // its blows aside, to weigh the touch alone
            Player.transform.position = blows.transform.position;
            Game.Do("wait 0.02");
            Assert.InRange(Health, health - 5, health - 4);

            Game.Start("Lobby");
            Visit("Sasuke", 5);
            health = Health;
            Game.Do("wait 0.5");
            Assert.True(Health <= health - 10); // Nagashi
            Visit("Gaara", 5);
            health = Health;
            Game.Do("wait 0.5");
            Assert.True(Health <= health - 20); // GaaraShell

            // HurtPlayer of an enemy hits once a second; Vampire drains 10 stamina a second.
            Visit("Kisame", 5);
            health = Health;
            Game.Do("wait 1.2");
            Assert.True(Health < health);
            Assert.InRange(Player.GetComponent<Stamina>().playerCurrentStamina, 80, 92);

            // Tayuya runs through the thorns (EncostouDanou) to the player and her genjutsu holds him.
            GameObject tayuya = Visit("Tayuya", 5, 10);
            Game.Do("wait 1.5");
            Assert.Equal(90, tayuya.GetComponent<EnemyHealth>().CurrentHealth);
            Assert.True(tayuya.transform.Find("Genjutsu").GetComponent<GenjutsuTayu>().Catch);
            Assert.Equal(0, Player.GetComponent<MoveJoystick>().moveSpeed);

            // ScaleMore takes 30 at the first touch; the shield destroys a Ki a second after it touches.
            GameObject pain = Visit("Pain", 5);
            health = Health;
            Game.Do("wait 0.02");
            Assert.True(Health <= health - 30);
            GameObject ki = Play.Scenes.Obj("Ki", pain.transform.position.x - 1, pain.transform.position.y, "Ki");
            Play.Scenes.Body(ki);
            Game.Do("wait 0.5");
            Assert.False(ki == null);
            Game.Do("wait 0.6");
            Assert.True(ki == null);
        }

        [Fact]
        public void WalkersAndFightersWithNoOneLeftToFaceWaitInsteadOfThrowing()
        {
            // Vegeta's wave brings no helpers: the player, beaten beside him, is switched off and no "Player" is left.
            Game.Start("main");
            WaveControler.waveNumber = "Vegeta";
            Game.Do("click Respawn WaveControler.Next", "wait 3", "click Player PlayerHealth.HurtPlayer 1000", "wait 2");
            Assert.Empty(Game.Errors);

            // With no "Ally" either (the start's far one gone), Vegeta still walks to the player and hits him.
            Game.Start("main");
            Object.Destroy(GameObject.Find("FarAlly"));
            WaveControler.waveNumber = "Vegeta";
            Game.Do("click Respawn WaveControler.Next", "wait 4");
            Assert.True(Health < Player.GetComponent<PlayerHealth>().playerMaxHealth);
            Assert.Empty(Game.Errors);

            // Piccolo outlives the last "Enemy" (the start's far one gone too) and stands by.
            Game.Start("main");
            Object.Destroy(GameObject.Find("FarEnemy"));
            Game.Do("click Respawn WaveControler.Next", "wait 0.5");
            Object.Destroy(GameObject.Find("Raditz(Clone)"));
            Game.Do("wait 1");
            Assert.DoesNotContain(Game.Errors, e => e.Contains("on PiccoloBOM(Clone)"));
        }

        [Fact]
        public void EachSideStartsItsOwnBlowsAndWaitsItsRateBetweenThem()
        {
            // As at a fresh start of the game, no attacker has set the shared rate yet.
            HurtPlayer.TimetoAttack = 0;
            Game.Start("main");
            Game.Do("click Respawn WaveControler.Next", "wait 0.02");
            EnemyHealth raditz = GameObject.Find("Raditz(Clone)").GetComponent<EnemyHealth>();
            EnemyHealth piccolo = GameObject.Find("PiccoloBOM(Clone)").GetComponent<EnemyHealth>();
            for (int i = 0; i < 100 && Vector2.Distance(raditz.transform.position, piccolo.transform.position) >= 2; i++) Game.Do("wait 0.05");
            Game.Do("wait 0.5");
            // In their first half second within reach only the coroutines strike: Piccolo's once, Raditz's at Piccolo.
            Assert.InRange(raditz.CurrentHealth, 86, 94);
            Assert.True(piccolo.CurrentHealth < piccolo.MaxHealth);
            Assert.Empty(Game.Errors);
        }

        [Fact]
        public void AWalkerWhoseSlowestSpeedIsZeroRollsItsSpeedWithoutHanging()
        {
            // Eleven walkers each roll 0 or 1 every 2 to 9 seconds.
            Game.Start("main");
            WaveControler.waveNumber = "Saibaman";
            Game.Do("click Respawn WaveControler.Next", "wait 0.02");
            foreach (Ai ai in GameObject.FindGameObjectsWithTag("Enemy").Concat(GameObject.FindGameObjectsWithTag("Ally")).Select(c => c.GetComponent<Ai>()).Where(a => a != null))
                (ai.minSpeed, ai.maxSpeed) = (0, 2);
            Assert.True(Task.Run(() => Game.Do("wait 10")).Wait(60000), "the speed roll hangs");
        }
    }
}
