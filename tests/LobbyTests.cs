/*
 * Drives the Lobby scene through Game's scripted commands (click an object's method with
 * arguments, wait some seconds, hold the joystick) and checks what they change: character creation
 * and its save, levels, stat points and Senzu, regeneration and pickups, and the training Enemy's
 * death. Each test starts the scene with Game.Start, and KillEnemy is the shared way to earn
 * experience between checks.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class LobbyTests
    {
        /// <summary>
        /// 100 is the whole of the Enemy's health (the last test takes 40 and then 60 to kill it),
        /// so each use kills it at once and pays experience, 500 in that test.
        /// </summary>
        private const string KillEnemy = "click Enemy EnemyHealth.HurtEnemy 100";

        [Fact]
        public void CreatedCharacterIsSavedLoadedAtTheNextStartAndResetShowsTheCreatorAgain()
        {
            Game.Start("Lobby");
            Assert.NotNull(GameObject.Find("Create"));
            Game.Do("click Dados Dados.Uchiha", "click Dados Dados.HH2", "click Dados Dados.PP3", "click Dados Dados.CreateDone",
                KillEnemy, "wait 0.5", "click Dados Dados.Save");
            Assert.Null(GameObject.Find("Create"));

            PlayerPrefs.path = PlayerPrefs.path; // quit: only the file is left
            // A second start of the scene must read the saved character, so the creator stays
            // hidden and the stats match what was saved.
            Play.Program.Start("Lobby");
            Game.Do("wait 0.1");
            GameObject player = GameObject.Find("Player");
            PlayerStats stats = player.GetComponent<PlayerStats>();
            Assert.Null(GameObject.Find("Create"));
            // These are the values after creation and one kill, the same as the next test finds
            // before it spends anything.
            Assert.Equal(("Student", 6, 18, 30), (stats.Rank, stats.currentLevel, stats.Stats, stats.Zenni));
            Assert.Equal(1500, player.GetComponent<PlayerHealth>().playerMaxHealth);
            Assert.Equal("Uchiha", GameObject.Find("Dados").GetComponent<Dados>().Texto);
            Assert.Equal("P3", player.GetComponent<Animator>().runtimeAnimatorController.name);
            Assert.Equal("H2", GameObject.Find("Hair").GetComponent<Animator>().runtimeAnimatorController.name);

            // Reset must bring the creator back.
            Game.Do("click Dados Dados.Reset", "wait 0.1");
            Assert.NotNull(GameObject.Find("Create"));
        }

        [Fact]
        public void ExperienceLevelsUpPointsAndSenzuAreSpentAndClanSkillsAndRankAccessoryShow()
        {
            Game.Start("Lobby");
            Game.Do("click Dados Dados.Uchiha", "click Dados Dados.CreateDone", KillEnemy, "wait 0.5");
            GameObject player = GameObject.Find("Player");
            PlayerStats stats = player.GetComponent<PlayerStats>();
            PlayerHealth health = player.GetComponent<PlayerHealth>();
            Assert.Equal((6, 18, 1500), (stats.currentLevel, stats.Stats, health.playerMaxHealth));
            Assert.Equal("Level : 6", GameObject.Find("Level").GetComponent<Text>().text);
            Assert.NotNull(GameObject.Find("HousenkaFraco"));
            Assert.Null(GameObject.Find("Sharingan"));

            // BuySenzu buys nothing here: Senzu stays 0 and Zenni stays 30. GiveHealth spends a
            // point, 18 to 17, and raises max health from 1500 to somewhere in 1600..1999.
            Game.Do("click Player PlayerStats.BuySenzu", "click Player PlayerStats.GiveHealth");
            Assert.Equal((0, 30, 17), (stats.Senzu, stats.Zenni, stats.Stats));
            Assert.InRange(health.playerMaxHealth, 1600, 1999);

            Game.Do(KillEnemy, "wait 0.5", "click Player PlayerStats.BuySenzu", "click Player PlayerHealth.HurtPlayer 1000");
            int hurt = health.playerCurrentHealth;
            Game.Do("click Player PlayerStats.UseSenzu");
            Assert.Equal((0, 10), (stats.Senzu, stats.Zenni));
            // A Senzu heals a fifth of max health, cut to an int. With a max of 1600 that is 320.
            Assert.Equal(hurt + (int)(health.playerMaxHealth * 0.2), health.playerCurrentHealth);

            // Two more kills take level 8 up to 10. The Sharingan shows there but Gouka does not
            // yet.
            Game.Do(KillEnemy, "wait 0.5", KillEnemy, "wait 0.5");
            Assert.Equal(10, stats.currentLevel);
            Assert.NotNull(GameObject.Find("Sharingan"));
            Assert.Null(GameObject.Find("Gouka"));

            Assert.Null(GameObject.Find("Ace"));
            stats.Rank = "Genin";
            Game.Do("wait 0.1");
            Assert.Equal("Bandana", GameObject.Find("Ace").GetComponent<Animator>().runtimeAnimatorController.name);

            // A level far above any earned must be kept as set, not cut back, within a tenth of a
            // second.
            stats.currentLevel = 600;
            Game.Do("wait 0.1");
            Assert.Equal(600, stats.currentLevel);
        }

        [Theory]
        [InlineData("GiveMinDamage")]
        [InlineData("GiveMaxDamage")]
        [InlineData("GiveHealth")]
        [InlineData("GiveEne")]
        [InlineData("GiveSpeed")]
        public void StatPointButtonsDoNothingWithoutPoints(string button)
        {
            Game.Start("Lobby");
            GameObject player = GameObject.Find("Player");
            player.GetComponent<PlayerStats>().Stats = 0;
            HurtEnem damage = player.GetComponent<HurtEnem>();
            // Boxing the tuple lets Assert.Equal compare all seven values at once, element by
            // element, so any one change made by the button fails the test.
            object Values() => (player.GetComponent<PlayerStats>().Stats, damage.realminDamage, damage.realmaxDamage, damage.maxDamageToGive,
                player.GetComponent<PlayerHealth>().playerMaxHealth, player.GetComponent<Stamina>().control, player.GetComponent<MoveJoystick>().realmoveSpeed);
            object before = Values();
            Game.Do("click Player PlayerStats." + button);
            Assert.Equal(before, Values());
        }

        [Fact]
        public void HurtAndSpentStaminaComeBackPickupsRefillAndTheEnemyDiesAtZero()
        {
            // Static fields keep their values between tests in one run, so these are set before
            // the scene starts.
            WaveControler.Yardrat = false;
            WaveControler.Endin = false;
            HurtEnemy.isBite = false;
            Game.Start("Lobby");
            GameObject player = GameObject.Find("Player");
            PlayerHealth health = player.GetComponent<PlayerHealth>();
            Stamina stamina = player.GetComponent<Stamina>();
            // Max health is 1000 and stamina 100, which gives 700 and 60.
            Game.Do("click Player PlayerHealth.HurtPlayer 300", "click Player Stamina.StaminaDown 40");
            Assert.Equal((700, 60), (health.playerCurrentHealth, stamina.playerCurrentStamina));
            // In 4 seconds health climbs back by some amount, but stamina climbs by exactly 1.
            Game.Do("wait 4");
            Assert.InRange(health.playerCurrentHealth, 701, 999);
            Assert.Equal(61, stamina.playerCurrentStamina);

            // Walking right for a second reaches the RestoreHp pickup. It fills health to 1000 and
            // is used up.
            Game.Do("joystick 1 0", "wait 1", "joystick 0 0", "wait 0.1");
            Assert.Equal(1000, health.playerCurrentHealth);
            Assert.Equal(1000, GameObject.Find("HealthSlider").GetComponent<Slider>().value);
            Assert.Null(GameObject.Find("RestoreHp"));
            Game.Do("joystick -1 0", "wait 2", "joystick 0 0", "wait 0.1");
            Assert.Equal(100, stamina.playerCurrentStamina);
            Assert.Null(GameObject.Find("RestoreStamina"));

            GameObject enemy = GameObject.Find("Enemy");
            Game.Do("click Enemy EnemyHealth.HurtEnemy 40", "wait 0.02");
            // The bar's width follows the health fraction: 60 of 100 left gives 0.6, checked to
            // three decimals.
            Assert.Equal(0.6f, enemy.transform.Find("EnemyHealthBar").GetComponent<RectTransform>().sizeDelta.x, 3);
            Game.Do("click Enemy EnemyHealth.HurtEnemy 60", "wait 0.02");
            // At zero the Enemy is switched off rather than destroyed, and a SpawnController clone
            // appears.
            Assert.False(enemy.activeSelf);
            Assert.NotNull(GameObject.Find("SpawnController(Clone)"));
            Assert.Equal(500, player.GetComponent<PlayerStats>().currentExp);
        }
    }
}
