/*
 * Scene tests for the Lobby and main worlds that advance time with Game.Do and check counts,
 * positions, panels, text and renderers. The Stays helper is added at runtime to record ongoing
 * collisions, and Count counts objects by exact name. The first test follows sparks, collision
 * filtering, trigger panels, damage numbers, fog and Galinha spawns, then the main-scene
 * countdown. The second checks the tile map's opacity and its water frame cycle.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class WorldTests
    {
        /// <summary>Records who an object still touches after the first contact.</summary>
        private class Stays : MonoBehaviour
        {
            /// <summary>
            /// The set keeps each name once, however many stay callbacks a contact produces.
            /// </summary>
            public HashSet<string> names = new HashSet<string>();
            void OnCollisionStay2D(Collision2D other) => names.Add(other.gameObject.name);
        }

        /// <summary>
        /// The match is exact, so spawned copies must be counted with their "(Clone)" suffix.
        /// </summary>
        private static int Count(string name) => UnityEngine.Engine.Objects.Count(g => g.name == name);

        [Fact]
        public void WorldObjectsSpawnRemoveKeepTheirRulesAndShowPanelsAndHud()
        {
            Game.Start("Lobby");
            // Seeding Random makes the scene's random draws repeat on every run.
            UnityEngine.Random.InitState(1);
            GameObject player = GameObject.Find("Player"), crate = GameObject.Find("MapCrate"), barrier = GameObject.Find("EnemyBarrier");
            Game.Do("wait 1.1");
            Assert.Null(GameObject.Find("MapLog"));
            // The checks at 1.1 and 1.7 seconds bracket the life of a single spark and its trail
            // child.
            Assert.Equal(1, Count("Spark(Clone)"));
            Assert.Equal(1, GameObject.Find("TrailMaker").transform.childCount);
            Game.Do("wait 0.6");
            Assert.Equal(0, Count("Spark(Clone)"));
            Assert.Equal(0, GameObject.Find("TrailMaker").transform.childCount);

            // ColidirComMapa keeps only the map, Sus only enemies; Static and stay hold their place when pushed.
            Stays crateStays = crate.AddComponent<Stays>(), barrierStays = barrier.AddComponent<Stays>();
            crate.GetComponent<Rigidbody2D>().velocity = barrier.GetComponent<Rigidbody2D>().velocity = new Vector2(5, 0);
            // The player is set 0.8 units away from each pushed object, so a contact would be
            // recorded if the filter let it through.
            player.transform.position = crate.transform.position + new Vector3(0.8f, 0, 0);
            Game.Do("wait 0.1");
            player.transform.position = barrier.transform.position + new Vector3(0.8f, 0, 0);
            Game.Do("wait 0.1");
            Assert.Contains("MapWall", crateStays.names);
            Assert.DoesNotContain("Player", crateStays.names);
            Assert.Contains("Galinha", barrierStays.names);
            Assert.DoesNotContain("Player", barrierStays.names);
            Assert.Equal(new Vector3(25.2f, -20, 0), crate.transform.position);
            Assert.Equal(new Vector3(30.8f, 20, 0), barrier.transform.position);

            // Standing at (-7, 0) opens the shop panel; moving to (0, 7.2) puts the player by the
            // mission board.
            player.transform.position = new Vector3(-7, 0, 0);
            Game.Do("wait 0.1");
            Assert.True(GameObject.Find("ShopKeeperPanel").activeSelf);
            player.transform.position = new Vector3(0, 7.2f, 0);
            Game.Do("wait 0.1", "click MissionBoardMenu OpenAndClose.Click");
            Assert.NotNull(GameObject.Find("MissionBoardPage2"));
            Assert.Null(GameObject.Find("MissionBoardMenu"));

            Game.Do("click Galinha EnemyHealth.HurtEnemy 3", "wait 1");
            Assert.Equal("3", GameObject.Find("DamageNumber").GetComponent<Text>().text);
            Assert.True(GameObject.Find("DamageNumber").transform.position.y > 21.9f);
            bool fog = false;
            // Fog is sampled once a second over 58 seconds, and the OR keeps the flag true once a
            // single fog has been seen.
            for (int i = 0; i < 58; i++)
            {
                Game.Do("wait 1");
                fog |= Count("Fog(Clone)") == 1;
            }
            Assert.True(fog);
            Assert.Equal(2, Count("Galinha(Clone)"));

            Game.Do("scene main", "wait 1");
            GameObject countdown = GameObject.Find("Countdown");
            // One second into main, the countdown text reads 23 and its sound has played once.
            Assert.Equal("23", countdown.GetComponent<Text>().text);
            Assert.Equal(1, countdown.GetComponent<AudioSource>().timesPlayed);
            Assert.Equal("3", GameObject.Find("DamageNumber").GetComponent<Text>().text);
            Assert.True(GameObject.Find("DamageNumber").transform.position.y > 0.9f);
        }

        [Fact]
        public void TileMapStepsItsFramesInTurnAndSetsTheLayerOpacity()
        {
            Game.Start("Lobby");
            Assert.Equal(0.5f, GameObject.Find("Ground").GetComponent<MeshRenderer>().material.GetColor("_Color").a);
            // The three water frame renderers are read in name order so that an enabled renderer's
            // index is its frame number.
            MeshRenderer[] frames = new[] { "Water0", "Water1", "Water2" }.Select(n => GameObject.Find(n).GetComponent<MeshRenderer>()).ToArray();
            var shown = new List<int>();
            for (int i = 0; i < 3; i++)
            {
                Game.Do("wait 0.25");
                Assert.Single(frames, f => f.enabled);
                shown.Add(System.Array.FindIndex(frames, f => f.enabled));
            }
            // Each quarter second exactly one frame is enabled, and the order 1, 2, 0 shows the
            // frames advance one at a time and wrap back to the first.
            Assert.Equal(new[] { 1, 2, 0 }, shown);
        }
    }
}
