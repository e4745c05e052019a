/*
 * Drives the game through Game.Start and Game.Do, whose string commands either wait a number of
 * seconds or click a script method on a named object, and then checks positions, stamina, health
 * and components. Each test starts the Lobby scene. The strike theories place the Player just
 * outside and then just inside a strike's reach, and then press a strike again while it runs. The
 * facts check Paralize, ISANAMI, and the clone and summon skills.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class CloseRangeTests
    {
        /// <summary>
        /// Counts Ally-tagged objects named exactly Bunshin(Clone); allies with any other name are
        /// left out.
        /// </summary>
        private static int Clones() => GameObject.FindGameObjectsWithTag("Ally").Count(a => a.name == "Bunshin(Clone)");

        /// <summary>
        /// Each row gives the strike's object method to click, its reach in units, its stamina
        /// cost, the seconds to wait after the hit, and whether the enemy is lifted.
        /// </summary>
        [Theory]
        [InlineData("NarutoTeleport.UseTele", 6, 20, 0.3f, false)]
        [InlineData("Nijuha.Hakke", 4, 80, 2.6f, false)]
        [InlineData("NijuhaShow.Hakke", 4, 60, 2.6f, false)]
        [InlineData("Omote.UseOmote", 3, 20, 0.5f, true)]
        [InlineData("UraHenge.UseOmote", 3, 40, 2, true)]
        public void EachStrikeReachesOnlyTheEnemyInRangeHoldsOrLiftsItAndHurtsIt(string button, float range, int cost, float holding, bool lifts)
        {
            Game.Start("Lobby");
            Game.Do("wait 5");
            GameObject player = GameObject.Find("Player"), enemy = GameObject.Find("Enemy");
            Vector3 start = enemy.transform.position;
            Stamina stamina = player.GetComponent<Stamina>();
            // Half a unit beyond reach, e.g. 6.5 units below the enemy for range 6, so stamina
            // must stay at 100.
            player.transform.position = start + new Vector3(0, -range - 0.5f, 0);
            Game.Do("wait 0.05", "click Player " + button, "wait 0.05");
            Assert.Equal(100, stamina.playerCurrentStamina);

            // Half a unit inside reach, e.g. 5.5 units below for range 6.
            player.transform.position = start + new Vector3(0, -range + 0.5f, 0);
            Game.Do("wait 0.05", "click Player " + button, $"wait {holding}");
            // A two-point window above the cost, e.g. 80 to 82 for cost 20.
            Assert.InRange(stamina.playerCurrentStamina, 100 - cost, 102 - cost);
            // The Vector3 comparison is approximate, so the Player must end within 1e-5 of the
            // enemy's position.
            Assert.Equal(enemy.transform.position, player.transform.position);
            if (lifts) Assert.True(enemy.transform.position.y > start.y + 1);
            else Assert.Equal(start, enemy.transform.position);
            Game.Do("wait 4.5");
            // After another 4.5 seconds the enemy's health must lie between 1 and 99.
            Assert.InRange(enemy.GetComponent<EnemyHealth>().CurrentHealth, 1, 99);
        }

        /// <summary>Pressed again while it runs, with stamina refilled (a RestoreStamina pickup): no second charge; the
        /// health saved at the first press comes back, and the lifting body is gone when the strike ends.</summary>
        [Theory]
        [InlineData("Nijuha.Hakke", 4, 4.1f, null)]
        [InlineData("NijuhaShow.Hakke", 4, 4.1f, null)]
        [InlineData("Omote.UseOmote", 3, 1.6f, "OmoteHenge(Clone)")]
        [InlineData("UraHenge.UseOmote", 3, 6.1f, "UraHenge(Clone)")]
        public void AStrikePressedAgainWhileItRunsIsNotChargedOrStartedAgain(string button, float range, float lasting, string lift)
        {
            Game.Start("Lobby");
            Game.Do("wait 5.1");
            GameObject player = GameObject.Find("Player");
            Stamina stamina = player.GetComponent<Stamina>();
            player.transform.position = GameObject.Find("Enemy").transform.position + new Vector3(0, -range + 0.5f, 0);
            // The 100 damage after the first press makes a restored health value visible at the
            // end.
            Game.Do("wait 0.05", "click Player " + button, "click Player PlayerHealth.HurtPlayer 100", "wait 0.3");
            // Refilled so that a second charge would show as a drop below 100.
            stamina.playerCurrentStamina = 100;
            Game.Do("click Player " + button);
            Assert.Equal(100, stamina.playerCurrentStamina);
            // Invariant culture keeps the decimal point, so "wait 4.1" is not written as "4,1"
            // under cultures that use a comma.
            Game.Do("wait " + lasting.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // Rows without a lifting body check that health is back at 1000; the others check that
            // the named clone no longer exists.
            if (lift == null) Assert.Equal(1000, player.GetComponent<PlayerHealth>().playerCurrentHealth);
            else Assert.Null(GameObject.Find(lift));
        }

        [Fact]
        public void ParalizePinsTheNearEnemyWhileStaminaDrainsAndTheSecondPressFreesIt()
        {
            Game.Start("Lobby");
            GameObject player = GameObject.Find("Player");
            Paralize paralize = player.GetComponent<Paralize>();
            // Pressed before Missoes.GeninRank is clicked, Paralize creates no Terra(Clone).
            Game.Do("wait 0.05", "click Player Paralize.Click", "wait 0.05");
            Assert.Null(GameObject.Find("Terra(Clone)"));

            Game.Do("click Player Missoes.GeninRank", "wait 1.5", "click Player Paralize.Click", "wait 1.05");
            Assert.NotNull(GameObject.Find("Terra(Clone)"));
            // The enemy must be held at the position Paralize stored, with its Ai speed at 0.
            Assert.Equal(paralize.pos, paralize.Enemy.transform.position);
            Assert.Equal(0, paralize.Enemy.GetComponent<Ai>().moveSpeed);
            // Stamina 1.05 seconds after the press must lie between 90 and 91.
            Assert.InRange(player.GetComponent<Stamina>().playerCurrentStamina, 90, 91);

            Game.Do("click Player Paralize.Click", "wait 0.05");
            Assert.Null(GameObject.Find("Terra(Clone)"));
            // The second press removes Terra(Clone) and sets the enemy's Ai moveSpeed to 4.
            Assert.Equal(4, paralize.Enemy.GetComponent<Ai>().moveSpeed);
        }

        [Fact]
        public void IsanamiCountsDownThenFreezesKabuto()
        {
            Game.Start("Lobby");
            GameObject kabuto = GameObject.Find("Player").GetComponent<ISANAMI>().Kabuto;
            Game.Do("wait 1", "click Player ISANAMI.Use");
            // Right after use the timer shows 8 while Kabuto's Ai stays enabled; 9.1 seconds later
            // it shows Ready.
            Assert.Equal("8", GameObject.Find("IzanamiTimer").GetComponent<Text>().text);
            Assert.True(kabuto.GetComponent<Ai>().enabled);

            Game.Do("wait 9.1");
            Assert.Equal("Ready", GameObject.Find("IzanamiTimer").GetComponent<Text>().text);
            Game.Do("click Player ISANAMI.Use");
            // The use after Ready turns off all six listed behaviours on Kabuto and sets its Ai
            // maxSpeed to 0.
            Assert.All(new MonoBehaviour[]
            {
                kabuto.GetComponent<Ai>(), kabuto.GetComponent<HurtPlayer>(), kabuto.GetComponent<MakenkoGun>(),
                kabuto.GetComponent<FreezeGun>(), kabuto.GetComponent<CHibaku>(), kabuto.GetComponent<SenniK>(),
            }, b => Assert.False(b.enabled));
            Assert.Equal(0, kabuto.GetComponent<Ai>().maxSpeed);
        }

        [Fact]
        public void ClonesAndTheSummonAppearBesideThePlayerAndBekyubiDoublesTheSummon()
        {
            Game.Start("Lobby");
            GameObject player = GameObject.Find("Player");
            Game.Do("wait 5", "click Player KageBunshin.KageBunshi", "click Player KageBunshin.TajuuKageBunshi");
            Assert.Equal(2, Clones());
            // Two clicks give two clones, the last Ally object standing at (47, -61, 0).
            Assert.Equal(new Vector3(47, -61, 0), GameObject.FindGameObjectsWithTag("Ally").Last().transform.position);

            Game.Do("wait 15", "click Player KageBunshin.Kuchiose");
            GameObject summon = GameObject.Find("Kuchiose(Clone)");
            // After 15 more seconds the summon appears at (45, -66, 0), and 3.1 seconds later a
            // third clone exists.
            Assert.Equal(new Vector3(45, -66, 0), summon.transform.position);
            Game.Do("wait 3.1");
            Assert.Equal(3, Clones());

            Game.Do("click Player Bekyubi.Click");
            // Bekyubi swaps the summon's animator controller to Kyuubi, sets its health to 600 of
            // 600 and its damage range to 30 to 60.
            Assert.Equal("Kyuubi", summon.GetComponent<Animator>().runtimeAnimatorController.name);
            Assert.Equal((600, 600), (summon.GetComponent<EnemyHealth>().MaxHealth, summon.GetComponent<EnemyHealth>().CurrentHealth));
            Assert.Equal((30, 60), (summon.GetComponent<HurtPlayer>().minDamageToGive, summon.GetComponent<HurtPlayer>().maxDamageToGive));
        }
    }
}
