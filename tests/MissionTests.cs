/*
 * Exercises the Missoes component in the Lobby scene. Each test sets the player's rank, presses
 * mission buttons by name, kills enemies with Game.Kill, and then reads the rank, enemy counter,
 * mission flag, text, rewards and position. Lobby is the shared setup and comes first in every
 * test, because Game.Start reloads the scene with a fresh prefs file. The assembly turns off test
 * parallelization, so these tests run one at a time against the global engine state and statics.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class MissionTests
    {
        /// <summary>
        /// Rank is set before the 0.02 s wait, so a frame passes before any button is pressed; the
        /// tuple hands back the player and the two components the tests read.
        /// </summary>
        private static (GameObject player, Missoes missoes, PlayerStats stats) Lobby(string rank)
        {
            Game.Start("Lobby");
            GameObject player = GameObject.Find("Player");
            player.GetComponent<PlayerStats>().Rank = rank;
            Game.Do("wait 0.02");
            return (player, player.GetComponent<Missoes>(), player.GetComponent<PlayerStats>());
        }

        [Fact]
        public void GeninExamIsWonByKillingTheTenAndTheThirdChunninBattleRoundGivesChunnin()
        {
            var (player, missoes, stats) = Lobby("Student");
            Vector3 lobby = GameObject.Find("LobbySpot").transform.position;
            Game.Do("click Player Missoes.GeninRank", "wait 0.1");
            // The Genin exam moves the player onto MapaExameGenin and arms a counter of ten
            // enemies with Exame set.
            Assert.Equal(GameObject.Find("MapaExameGenin").transform.position, player.transform.position);
            Assert.Equal((10, true), (missoes.Inimigos, missoes.Exame));
            Game.Kill("ExamNinja", 10);
            Game.Do("wait 0.1");
            // After ten kills the rank is Genin, the counter is back at 0, the mission is over,
            // and the rewards are 63 experience and 1 zenni.
            Assert.Equal(("Genin", 0, false, 63, 1), (stats.Rank, missoes.Inimigos, missoes.missao, stats.currentExp, stats.Zenni));
            Assert.Equal("Congratulations, you are genin now!", missoes.texto);
            Assert.Equal(lobby, player.transform.position);
            // All ten ExamNinja objects count as not dead after the exam.
            Assert.Equal(10, Engine.Objects.Count(g => g.name == "ExamNinja" && !g.GetComponent<EnemyHealth>().Death));

            // Rounds 1 and 2 put the player at Arena1 and Arena2, then at Arena once the rival
            // dies, with the rank still Genin. Round 3 returns the player to LobbySpot with the
            // rank Chunnin.
            for (int round = 1; round <= 3; round++)
            {
                Game.Do("click Player Missoes.ChunninBattle", "wait 0.1");
                Assert.Equal(GameObject.Find("Arena" + round).transform.position, player.transform.position);
                Game.Kill("Rival" + round, 1);
                Game.Do("wait 0.1");
                Assert.Equal(GameObject.Find(round < 3 ? "Arena" : "LobbySpot").transform.position, player.transform.position);
                Assert.Equal(round < 3 ? "Genin" : "Chunnin", stats.Rank);
            }
            // Battle ends at 2 after the three rounds.
            Assert.Equal(2, missoes.Battle);
        }

        /// <summary>
        /// Each row gives the starting rank, the exam button, the examiner to kill, the expected
        /// rank and the zenni total. For example, Chunnin presses JouninRank, kills Kidnapper and
        /// expects Jounin with 5 zenni: 4 dropped plus the exam's 1.
        /// </summary>
        [Theory]
        [InlineData("Chunnin", "JouninRank", "Kidnapper", "Jounin", 5)]
        [InlineData("Jounin", "AnbuRank", "AnbuExaminer", "Anbu", 9)]
        public void JouninAndAnbuExamsPayOnceAndPromote(string rank, string button, string examiner, string promoted, int zenni)
        {
            // zenni: what the examiner drops (a hundredth of its health) and the exam's 1.
            var (_, missoes, stats) = Lobby(rank);
            Game.Do("click Player Missoes." + button, "wait 0.1");
            Game.Kill(examiner);
            Game.Do("wait 0.1");
            // missao false shows the exam closed after the single kill, so the payout happens
            // once.
            Assert.Equal((promoted, zenni, false), (stats.Rank, stats.Zenni, missoes.missao));
        }

        [Fact]
        public void ForestScrollOpensTheTowerDoor()
        {
            Random.InitState(1); // the earth scroll drops 1 time in 4: a seed that brings one within nine kills
            var (player, missoes, _) = Lobby("Genin");
            Game.Do("click Player Missoes.ChunninRank", "wait 3");
            // Kills stop as soon as PegouPerga turns true, with nine as the cap.
            for (int i = 0; i < 9 && !missoes.PegouPerga; i++) Game.Kill("ForestNinja", 1);
            Assert.True(missoes.PegouPerga);
            // The scroll clone is gone once it has been picked up.
            Assert.Null(GameObject.Find("PergaminhoTerra(Clone)"));
            // Holding the joystick up for 3.5 s walks the player through the door. Arriving within
            // 2 of Arena clears PegouPerga, so the scroll is spent.
            Game.Do("joystick 0 1", "wait 3.5", "joystick 0 0", "wait 0.05");
            Assert.InRange(Vector2.Distance(GameObject.Find("Arena").transform.position, player.transform.position), 0, 2);
            Assert.False(missoes.PegouPerga);
        }

        [Fact]
        public void DMissionStartsAfterSomePressesAndPaysWhenItsEnemiesAreKilled()
        {
            var (player, missoes, stats) = Lobby("Genin");
            // shown is a static counter; keeping its value here lets the test check that an ad was
            // shown during this test.
            int ads = InterstitialAd.shown;
            // D starts a mission only after some number of presses. The loop ends once missao
            // turns true, with 200 presses as the cap.
            for (int i = 0; i < 200 && !missoes.missao; i++) Game.Do("click Player Missoes.D");
            Assert.Equal(("Pickup the weeds, attack them", 15), (missoes.texto, missoes.Inimigos));
            Assert.Equal(GameObject.Find("D4").transform.position, player.transform.position);
            Game.Do("wait 0.02"); // ActiveNearby switches the weeds on
            Game.Kill("Weed", 15);
            Game.Do("wait 1.2");
            // Killing the 15 weeds ends the mission with the success text, 20 zenni and 40
            // experience.
            Assert.Equal((false, "You got it!", 20, 40), (missoes.missao, missoes.texto, stats.Zenni, stats.currentExp));
            Assert.Equal(GameObject.Find("LobbySpot").transform.position, player.transform.position);
            Assert.True(InterstitialAd.shown > ads);
            // The ad flag is back to false after the ad.
            Assert.False(GameObject.Find("Propaganda").GetComponent<AdScript>().Propaganda);
        }

        [Fact]
        public void DefeatOnAMissionEndsItAsLost()
        {
            var (player, missoes, stats) = Lobby("Student");
            // 995 damage taken during the Genin exam defeats the player, and the 4 s wait lets the
            // loss be handled.
            Game.Do("click Player Missoes.GeninRank", "click Player PlayerHealth.HurtPlayer 995", "wait 4");
            // A lost exam leaves the rank at Student and clears missao, Exame and the counter.
            Assert.Equal((false, false, 0, "Student"), (missoes.missao, missoes.Exame, missoes.Inimigos, stats.Rank));
            Assert.Equal("You lose!", missoes.texto);
            Assert.Equal("You are defeated", player.GetComponent<PlayerHealth>().Textou.text);
            Assert.Equal(GameObject.Find("LobbySpot").transform.position, player.transform.position);
        }

        /// <summary>
        /// Each row pairs a button with a rank it refuses and the text it shows. Mission letters D
        /// to A ask for a higher rank, and rank buttons refuse a player who has no need of them.
        /// </summary>
        [Theory]
        [InlineData("D", "Student", "You are student, need higher rank")]
        [InlineData("C", "Genin", "You are student or genin, need higher rank")]
        [InlineData("B", "Chunnin", "Need higher rank")]
        [InlineData("A", "Jounin", "Need higher rank")]
        [InlineData("GeninRank", "Genin", "You don't need this,")]
        [InlineData("JouninRank", "Genin", "You don't need this,")]
        [InlineData("ChunninBattle", "Jounin", "You don't need this,")]
        public void ButtonsRefuseAWrongRank(string button, string rank, string text)
        {
            var (player, missoes, _) = Lobby(rank);
            Vector3 before = player.transform.position;
            Game.Do("click Player Missoes." + button, "wait 0.02");
            Assert.Equal((text, false), (missoes.texto, missoes.missao));
            // A refusal must not move the player.
            Assert.Equal(before, player.transform.position);
        }
    }
}
