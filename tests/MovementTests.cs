/*
 * Covers the Player's movement, turning, network state and basic attacks in the Lobby and main
 * scenes. Tests steer with joystick and axis commands through Game.Do, read Animator parameters
 * and positions, and check the health of enemies looked up by name. VegetaComesNear sets the
 * static wave to Vegeta and moves the player into range before the attacks on main. One theory
 * passes PlayerTurn's state through OnSerialize and OnDeserialize to check its dirty bits, and
 * Game.Errors shows whether any script threw.
 */
using UnityEngine;
using UnityEngine.Networking;
using Xunit;

namespace Tests
{
    public class MovementTests
    {
        /// <summary>
        /// Throws if the named object is missing or has no EnemyHealth.
        /// </summary>
        private static int Health(string name) => GameObject.Find(name).GetComponent<EnemyHealth>().CurrentHealth;

        /// <summary>main's Vegeta wave (no helpers): the player flies up toward Vegeta until he stands within 2 of it.</summary>
        private static void VegetaComesNear()
        {
            // waveNumber is static and is set before Next, so Next spawns this wave.
            WaveControler.waveNumber = "Vegeta";
            // The second 0.6 s wait runs after the joystick is released, which gives Vegeta time
            // to close in.
            Game.Do("click Respawn WaveControler.Next", "joystick 0 1", "wait 0.6", "joystick 0 0", "wait 0.6");
        }

        [Fact]
        public void JoystickAndKeyboardMoveThePlayerItsCameraAndSusanosAndItTurnsToItsTarget()
        {
            Game.Start("Lobby");
            GameObject player = GameObject.Find("Player"), camera = GameObject.Find("MainCamera");
            player.GetComponent<PlayerStats>().Rank = "Genin";
            Animator body = player.GetComponent<Animator>(), hair = player.transform.Find("Hair").GetComponent<Animator>();
            Animator ace = player.transform.Find("Ace").GetComponent<Animator>();
            // One second of up joystick leaves the player's y between -57.6 and -57.5.
            Game.Do("joystick 0 1", "wait 1");
            Assert.InRange(player.transform.position.y, -57.6f, -57.5f);
            // The static definition holds the last move vector: straight up at the 3.5 speed.
            Assert.Equal(new Vector3(0, 3.5f, 0), MoveJoystick.definition);
            Assert.True(hair.GetBool("PlayerMoving"));
            Assert.Equal(1f, ace.GetFloat("MoveY"));
            // The camera trails the player, with its y between -60 and -57.6, and keeps z at -10.
            Assert.InRange(camera.transform.position.y, -60f, -57.6f);
            Assert.Equal(-10f, camera.transform.position.z);

            // Horizontal -1 for 0.2 s moves the player left. After release, LastMoveX keeps -1
            // while PlayerMoving goes false.
            Game.Do("joystick 0 0", "axis Horizontal -1", "wait 0.2", "axis Horizontal 0", "wait 0.05");
            Assert.InRange(player.transform.position.x, 44.2f, 44.4f);
            Assert.Equal(-1f, body.GetFloat("LastMoveX"));
            Assert.False(body.GetBool("PlayerMoving"));

            // The Enemy is up and a little right: attacking turns the player up.
            GameObject susano = player.transform.Find("Susano").gameObject;
            // transform.Find also reaches inactive children, so the Susano child is found and then
            // switched on, letting its Animator follow the facing.
            susano.SetActive(true);
            Game.Do("click Player HurtEnem.attack", "wait 0.05");
            // lastMove snaps to (0, 1): the target is more up than right, so the vertical axis
            // wins.
            Assert.Equal(new Vector2(0, 1), player.GetComponent<PlayerTurn>().lastMove);
            Assert.Equal(1f, body.GetFloat("AtkY"));
            Assert.Equal(1f, hair.GetFloat("LastMoveY"));
            Assert.Equal(1f, susano.GetComponent<Animator>().GetFloat("LastMoveY"));

            // Over eight half-second samples, the Susanoo's Animator must mirror its Ai's lastMove
            // and moving each time.
            Ai sasuke = GameObject.Find("SusanoUser").GetComponent<Ai>();
            Animator susanoo = GameObject.Find("Susanoo").GetComponent<Animator>();
            for (int i = 0; i < 8; i++)
            {
                Game.Do("wait 0.5");
                Assert.Equal(sasuke.lastMove.x, susanoo.GetFloat("LastMoveX"));
                Assert.Equal(sasuke.lastMove.y, susanoo.GetFloat("MoveY"));
                Assert.Equal(sasuke.moving, susanoo.GetBool("PlayerMoving"));
            }
        }

        /// <summary>
        /// forceAll sends every value. dirty 5 sets bits 1 and 4, so only ha and Trans come back.
        /// dirty 0 sends nothing, and every value stays cleared.
        /// </summary>
        [Theory]
        [InlineData(true, 0u)]
        [InlineData(false, 5u)]
        [InlineData(false, 0u)]
        public void PlayerTurnSendsItsStateOrItsChangedPartsAndReadsThemBack(bool forceAll, uint dirty)
        {
            Game.Start("main");
            PlayerTurn turn = GameObject.Find("Player").GetComponent<PlayerTurn>();
            (turn.ha, turn.Umtrans, turn.Trans, turn.damageToGive, turn.syncVarDirtyBits) = (true, true, 2.5f, 300, dirty);
            // syncVarDirtyBits is set directly, as if those values had changed.
            var writer = new NetworkWriter();
            // OnSerialize reports whether it wrote anything: true with forceAll or with any dirty
            // bit.
            Assert.Equal(forceAll || dirty != 0, turn.OnSerialize(writer, forceAll));
            (turn.ha, turn.Umtrans, turn.Trans, turn.damageToGive) = (false, false, 0, 0);
            // The values are cleared before reading, so each restored value proves it was written.
            turn.OnDeserialize(new NetworkReader(writer.ToArray()), forceAll);
            Assert.Equal(forceAll || (dirty & 1) != 0, turn.ha);
            Assert.Equal(forceAll || (dirty & 2) != 0, turn.Umtrans);
            Assert.Equal(forceAll || (dirty & 4) != 0 ? 2.5f : 0, turn.Trans);
            Assert.Equal(forceAll || (dirty & 8) != 0 ? 300 : 0, turn.damageToGive);
        }

        [Fact]
        public void MeleeHitsTheNearestEnemyInRangeAndNothingWithNoneNear()
        {
            Game.Start("main");
            HurtEnem melee = GameObject.Find("Player").GetComponent<HurtEnem>();
            // At the start of main no enemy is in reach: pata stays false, and no stamina is
            // spent, leaving it at 100.
            Game.Do("click Player HurtEnem.attack", "wait 0.05");
            Assert.False(melee.pata);
            Assert.Equal(100, GameObject.Find("Player").GetComponent<Stamina>().playerCurrentStamina);

            VegetaComesNear();
            Game.Do("click Player HurtEnem.attack");
            Assert.Equal("Vegeta(Clone)", melee.enemy.name);
            Assert.True(melee.pata);
            // Vegeta's health starts at 200 and drops by exactly damageToReceive.
            Assert.Equal(200 - melee.damageToReceive, Health("Vegeta(Clone)"));
        }

        /// <summary>With no enemy left in main (the far one gone too), melee, ki blasts and the triple blast find no
        /// target: nothing throws, every frame or on a press.</summary>
        [Fact]
        public void WithNoEnemyLeftTheAttacksThrowNothing()
        {
            Game.Start("main");
            // Object.Destroy acts at the end of the frame, so the first wait removes FarEnemy
            // before any attack.
            Object.Destroy(GameObject.Find("FarEnemy"));
            Game.Do("wait 0.1", "click Player HurtEnem.attack", "click Player HurtEnemy.attack", "click Player BulletController.attack",
                "click Player TripleBlast.Use", "wait 0.1");
            // Errors holds every logged line containing "Exception:" since Game.Start.
            Assert.Empty(Game.Errors);
        }

        /// <summary>In the Lobby no GalicGun names a player to pull toward (the static is empty at a fresh start): a
        /// hit that rolls a bound of the damage lands and throws nothing.</summary>
        [Fact]
        public void LobbyMeleeThatRollsABoundThrowsNothing()
        {
            Game.Start("Lobby");
            // Cleared so the hit starts with no GalicGun player to pull toward.
            GalicGun.PlayerT = null;
            HurtEnem melee = GameObject.Find("Player").GetComponent<HurtEnem>();
            // Setting min equal to max forces the roll onto a bound of the damage range.
            melee.minDamageToGive = melee.maxDamageToGive;
            // Placed one unit right of Enemy, the player is within melee reach.
            GameObject.Find("Player").transform.position = GameObject.Find("Enemy").transform.position + Vector3.right;
            Game.Do("wait 0.05", "click Player HurtEnem.attack");
            Assert.True(melee.pata);
            Assert.Empty(Game.Errors);
        }

        /// <summary>
        /// Each row pairs a gun component with the prefab it fires. Kiblast guns are aimed at
        /// main's Vegeta; the others are aimed at the Lobby's Enemy after a short walk up.
        /// </summary>
        [Theory]
        [InlineData("HurtEnemy", "Kiblast")]
        [InlineData("BulletController", "Kiblast")]
        [InlineData("BlastPlayerControler", "Kiblast")]
        [InlineData("Bulleteeea", "Kiblast")]
        [InlineData("BlastPlayer", "Blast")]
        [InlineData("HousenkaFraco", "Housenka")]
        [InlineData("KunaiUsu", "Kunai")]
        public void EachShotFliesAlongTheJoystickAndHurtsTheEnemyItTouches(string gun, string shot)
        {
            string target = "Enemy";
            if (shot == "Kiblast")
            {
                Game.Start("main");
                VegetaComesNear();
                target = "Vegeta(Clone)";
            }
            else
            {
                Game.Start("Lobby");
                Game.Do("joystick 0 1", "wait 0.3", "joystick 0 0");
            }
            int before = Health(target);
            Game.Do($"click Player {gun}.attack");
            // The shot's clone exists right after the press and is gone 0.6 s later, after the
            // target has lost health.
            Assert.NotNull(GameObject.Find(shot + "(Clone)"));
            Game.Do("wait 0.6");
            Assert.True(Health(target) < before);
            Assert.Null(GameObject.Find(shot + "(Clone)"));
        }
    }
}
