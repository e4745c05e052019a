/*
 * Starts the Menu scene, presses a character choice and then start through Game.Do, and checks
 * which scene becomes active and which objects survive the switch.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    public class MenuTests
    {
        [Fact]
        public void ChoosingGokuAndStartingLoadsMainAndOthersStayInMenu()
        {
            Game.Start("Menu");
            Game.Do("click GokuScript GokuScript.VegetaS", "click GokuScript GokuScript.startButton", "wait 0.1");
            // With VegetaS chosen, start leaves Menu active.
            Assert.Equal("Menu", SceneManager.GetActiveScene().name);

            Game.Do("click GokuScript GokuScript.GokuS", "click GokuScript GokuScript.startButton", "wait 0.1");
            Assert.Equal("main", SceneManager.GetActiveScene().name);
            Assert.True(SelectChar.Gokus);
            // Both objects are still found once main is loaded.
            Assert.NotNull(GameObject.Find("SelectChar"));
            Assert.NotNull(GameObject.Find("GokuScript"));
        }
    }
}
