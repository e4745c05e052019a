/*
 * Scene tests that drive the game through Game.Start and Game.Do step strings, which click a
 * method on a named object's component or wait some seconds, and then check statics, PlayerPrefs,
 * the active scene and found objects. They cover how waves end when their enemies die, through the
 * final Freeza sequence, to the stage end. They also cover how a stage click saves the next saga,
 * what a defeat does, how both ad buttons revive the player, and the pause and menu buttons.
 * Setting WaveControler.waveNumber directly jumps to a later wave.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    public class WaveTests
    {
        [Fact]
        public void WavesEndOnTheirKillsThroughFreezasSequencesToTheStageEnd()
        {
            Game.Start("main");
            GameObject player = GameObject.Find("Player");
            // The short wait after Next gives the spawned wave objects time to appear before they
            // are looked up.
            Game.Do("click Respawn WaveControler.Next", "wait 0.05");
            Assert.NotNull(GameObject.Find("PiccoloBOM(Clone)"));
            // Health is lowered first, so the check below shows that killing Raditz restores it to
            // 100 rather than leaving it untouched.
            player.GetComponent<PlayerHealth>().playerCurrentHealth = 30;
            Game.Kill("Raditz(Clone)");
            Assert.Equal(100, player.GetComponent<PlayerHealth>().playerCurrentHealth);
            Assert.Null(GameObject.Find("PiccoloBOM(Clone)"));
            Assert.NotNull(GameObject.Find("WavePanel"));
            Assert.Equal("Saibaman", GameObject.Find("WaveName").GetComponent<UnityEngine.UI.Text>().text);

            // Writing the static skips straight to the final Freeza wave instead of clearing every
            // wave before it.
            WaveControler.waveNumber = "Freeza Final";
            Game.Do("click Respawn WaveControler.Next", "wait 0.05");
            Game.Kill("FreezaFinal(Clone)");
            Game.Do("wait 4");
            Assert.True(WaveControler.Ssj1);
            // Ssj1 is set four seconds after the kill, and the next Next click, 8.2 seconds after
            // the kill, clears it before the powered-up form spawns.
            Game.Do("wait 4.2", "click Respawn WaveControler.Next", "wait 0.05");
            Assert.False(WaveControler.Ssj1);
            Game.Kill("FreezaFinalPower(Clone)");
            Game.Do("wait 1");
            Assert.True(WaveControler.Endin);
            Assert.NotNull(GameObject.Find("trovao(Clone)"));
            // About 5.5 seconds after the last Freeza kill, the wave name has moved on and the
            // player stands at the Ya object.
            Game.Do("wait 4.5");
            Assert.Equal("Yardrat", WaveControler.waveNumber);
            Assert.Equal(GameObject.Find("Ya").transform.position, player.transform.position);

            // Both Next methods are clicked so that the Yardrat wave spawns all ten of its
            // enemies.
            Game.Do("click Respawn WaveControler.Next", "click Respawn Spawn.Next", "wait 0.05");
            Assert.Equal(10, GameObject.FindGameObjectsWithTag("Enemy").Count(e => e.name == "Yardrat(Clone)"));
            Game.Kill("Yardrat(Clone)", 10);
            Assert.Equal(1, PlayerPrefs.GetInt("Stage"));
            Assert.NotNull(GameObject.Find("WavePanel"));

            // Eleven seconds after the stage ends, the Infinity component has an enemy assigned.
            Game.Do("wait 11");
            Assert.NotNull(GameObject.Find("Infinity").GetComponent<Infinity>().inimigo);
        }

        [Theory]
        [InlineData("main", "5Saibaman", 0)]
        [InlineData("Oozaru", "Reecom", 1)]
        [InlineData("Yardrat", "Android19", 2)]
        [InlineData("Celljr", "Menu", 9)]
        public void ClicouLoadsTheStageAfterThisOneAndSavesItsSaga(string stage, string next, int saga)
        {
            // Each row starts at one stage scene and expects the scene after it and the saga saved
            // for it; Celljr leads back to Menu.
            Game.Start(stage);
            // Saga is preset to 9, so a row passes only if clicou writes its expected value; for
            // Celljr that value equals the preset.
            PlayerPrefs.SetInt("Saga", 9);
            Game.Do("click SOUGM SOUGM.GM", "click Respawn WaveControler.clicou", "wait 0.05");
            Assert.Equal(50, PlayerPrefs.GetInt("Stage"));
            Assert.Equal(next, SceneManager.GetActiveScene().name);
            Assert.Equal(saga, PlayerPrefs.GetInt("Saga"));
        }

        [Fact]
        public void DefeatSetsThePlayerAsideOrEndsTheGameAndTheAdsRevive()
        {
            Game.Start("main");
            // When the wave was started through WaveControler.Next, a fatal hit moves the player
            // to (1000, 1000, 0) and no game-over panel appears.
            Game.Do("click Respawn WaveControler.Next", "wait 0.05", "click Player PlayerHealth.HurtPlayer 1000", "wait 0.05");
            Assert.Equal(new Vector3(1000, 1000, 0), GameObject.Find("Player").transform.position);
            Assert.Null(GameObject.Find("GameOverPanel"));

            Game.Start("main");
            GameObject player = GameObject.Find("Player");
            // After a fresh start, the same hit after Spawn.Next deactivates the player and shows
            // the game-over panel instead.
            Game.Do("click Respawn Spawn.Next", "wait 0.05", "click Player PlayerHealth.HurtPlayer 1000", "wait 0.05");
            Assert.False(player.activeSelf);
            Assert.NotNull(GameObject.Find("GameOverPanel"));
            // The ad count is read before the wait, so the later check proves exactly one
            // interstitial is shown in those two seconds.
            int ads = InterstitialAd.shown;
            Game.Do("wait 2");
            Assert.Equal(ads + 1, InterstitialAd.shown);
            Game.Do("click ReloadAds ReloadAds.Click", "wait 0.05");
            Assert.True(player.activeSelf);
            Assert.Equal(Vector3.zero, player.transform.position);
            Assert.Equal(100, player.GetComponent<PlayerHealth>().playerCurrentHealth);
            Assert.Null(GameObject.Find("Raditz(Clone)"));

            // In the Jess & Butter wave, the AdsVideo revive places the player at the Namek object
            // and removes Jess.
            WaveControler.waveNumber = "Jess & Butter";
            Game.Do("wait 0.05", "click Respawn Spawn.Next", "wait 0.05", "click Player PlayerHealth.HurtPlayer 1000", "wait 0.05");
            Game.Do("click AdsVideo AdsVideo.Funcao", "wait 0.05");
            Assert.Equal(GameObject.Find("Namek").transform.position, player.transform.position);
            Assert.Null(GameObject.Find("Jess(Clone)"));

            Game.Do("click Menu Menu.menu", "click AdsVideo AdsVideo.GameOver", "wait 0.05");
            // Checking by reference shows that AdsVideo.GameOver brings in a new Player object.
            Assert.NotSame(player, GameObject.Find("Player"));
        }

        [Theory]
        [InlineData("ReloadAds ReloadAds.Click")]
        [InlineData("AdsVideo AdsVideo.Funcao")]
        public void TheAdsReviveWhenNoEnemyIsLeftToClear(string revive)
        {
            Game.Start("main");
            GameObject player = GameObject.Find("Player");
            // The loop runs one more revive than there are enemies to clear, so the last revive
            // must work with none left.
            Game.Do("click Respawn Spawn.Next", "wait 0.05");
            // Each revive clears the enemy nearest at the defeat: Raditz, then the far one, then none is left.
            for (int i = 0; i < 3; i++)
                Game.Do("click Player PlayerHealth.HurtPlayer 1000", "wait 0.05", "click " + revive, "wait 0.05");
            Assert.True(player.activeSelf);
        }

        [Fact]
        public void PauseRestartAndMenuButtons()
        {
            Game.Start("main");
            // Pause stops time, and Restart brings the time scale back to 1 and hides the pause
            // menu.
            Game.Do("click Reload Reload.Pause");
            Assert.Equal(0, Time.timeScale);
            Assert.NotNull(GameObject.Find("PauseMenu"));
            Game.Do("click Reload Reload.Restart", "wait 0.05");
            Assert.Equal(1, Time.timeScale);
            Assert.Null(GameObject.Find("PauseMenu"));

            Game.Do("click Menu Menu.menu", "click StartB StartB.Restart", "wait 0.05");
            Assert.Equal(1, Time.timeScale);
            // Single proves that restarting from the menu leaves exactly one HUD, not a duplicate.
            Assert.Single(Engine.Objects, o => o.name == "HUD");
            Game.Do("click Menu Menu.menu", "click StartB StartB.menum", "wait 0.05");
            Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        }
    }
}
