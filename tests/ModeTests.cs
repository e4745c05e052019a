/*
 * Checks the player's modes. Each mode is a component on Player, and its button is pressed as
 * "click Player Mode.Button". A first press changes moveSpeed, minDamageToGive and
 * PlayerHealth.fator and shows a look; a second press restores speed and damage. Other tests drain
 * stamina to end modes, check that modes left off stay off, and check the Sharingan level-50
 * button and the timed Senin modes. StartWith picks the scene whose Player holds the mode, and
 * Looks turns a short spec string into a check on the camera, the animator, fator or a named
 * object.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class ModeTests
    {
        /// <summary>
        /// Looked up again on each use, so it always reads the Player of the scene that is loaded
        /// now.
        /// </summary>
        private static GameObject Player => GameObject.Find("Player");

        /// <summary>Kaioken is on main's Player, the other modes on Lobby's.</summary>
        private static void StartWith(string mode) => Game.Start(mode == "Kaioken" ? "main" : "Lobby");

        /// <summary>A mode's look while on: "camera:SIZE", "controller:NAME", "fator:N" (set each frame) or an active object.</summary>
        private static bool Looks(string look)
        {
            // Only the text before the first colon picks the kind. A spec with no colon, such as
            // "SharinganEyes(Clone)", falls to the object lookup with the whole string as the
            // name; the camera size parses with the invariant culture, so "10" and "2.1875"-style
            // values read the same on any machine.
            string[] part = look.Split(':');
            return part[0] switch
            {
                "camera" => GameObject.Find("MainCamera").GetComponent<Camera>().orthographicSize == float.Parse(part[1], CultureInfo.InvariantCulture),
                "controller" => Player.GetComponent<Animator>().runtimeAnimatorController.name == part[1],
                "fator" => Player.GetComponent<PlayerHealth>().fator == int.Parse(part[1]),
                _ => GameObject.Find(look) != null,
            };
        }

        /// <summary>
        /// Each row holds the mode and its button, then the moveSpeed, minDamageToGive and fator
        /// while the mode is on, then the look (null skips it), then moveSpeed and minDamageToGive
        /// after the second press. For example, Susano2 gives speed 2.1875, damage 5 and fator 4,
        /// then 3.5 and 2.
        /// </summary>
        [Theory]
        [InlineData("Buff", "Sharin", 4.9f, 10, 1, null, 3.5f, 10)]
        [InlineData("Byugan", "Bya", 7.5f, 10, 2, "camera:10", 5f, 10)]
        [InlineData("byakugan", "Sharin", 4.2f, 11, 1, "camera:10", 3.5f, 10)]
        [InlineData("Sharingan", "Sharin", 4.55f, 12, 1, "SharinganEyes(Clone)", 3.5f, 10)]
        [InlineData("Sharingan", "Ms", 4.55f, 12, 1, "MangekyouEyes(Clone)", 3.5f, 10)]
        [InlineData("Mangekyou", "Sharin", 4.9f, 10, 1, "Susano", 3.5f, 10)]
        [InlineData("CursedSeal", "curse", 5.6f, 6, 2, "controller:CursedSeal", 3.5f, 2)]
        [InlineData("KilaBi", "curse", 7f, 3, 1, "controller:Hachibi", 3.5f, 2)]
        [InlineData("KaitenPlayer", "kaioken", 3.5f, 10, 2, "Kaiten", 3.5f, 10)]
        [InlineData("kaitenn", "kaioken", 3.5f, 10, 2, "Kaiten", 3.5f, 10)]
        [InlineData("Kyuubi6", "Sennin", 10.5f, 20, 6, "controller:Kyuubi", 3.5f, 2)]
        [InlineData("MantaKyuubi", "Sennin", 7f, 4, 2, "BijuuButton", 3.5f, 2)]
        [InlineData("SusanoActive", "kaioken", 3.5f, 15, 1, "Susano", 3.5f, 10)]
        [InlineData("Portao", "OpenGate", 5.6f, 5, 1, null, 3.5f, 2)]
        [InlineData("Susano2", "OpenGate", 2.1875f, 5, 1, "fator:4", 3.5f, 2)]
        [InlineData("Kaioken", "kaioken", 5f, 5, 5, "KaiokenAura", 5f, 2)]
        [InlineData("Kaioken", "Flyy", 14f, 10, 1, "KaiokenAura", 6.5f, 10)]
        public void EachModeChangesThePlayerUntilItsButtonIsPressedAgain(string mode, string button, float speed, int minDamage, int fator,
            string look, float speedAfter, int minDamageAfter)
        {
            StartWith(mode);
            MoveJoystick move = Player.GetComponent<MoveJoystick>();
            HurtEnem melee = Player.GetComponent<HurtEnem>();
            string press = $"click Player {mode}.{button}";
            Game.Do(press);
            // Speeds compare to 3 decimal places and are read right after the press, before any
            // wait.
            Assert.Equal(speed, move.moveSpeed, 3);
            Assert.Equal(minDamage, melee.minDamageToGive);
            Assert.Equal(fator, Player.GetComponent<PlayerHealth>().fator);
            // The look is checked after a short wait, because fator is set each frame and some
            // looks are spawned objects.
            Game.Do("wait 0.05");
            if (look != null) Assert.True(Looks(look));

            // The same press again turns the mode off.
            Game.Do(press, "wait 0.05");
            Assert.Equal(speedAfter, move.moveSpeed, 3);
            Assert.Equal(minDamageAfter, melee.minDamageToGive);
            // The eyes a Sharingan puts on stay on the Player.
            if (look != null && !look.EndsWith("(Clone)")) Assert.False(Looks(look));
        }

        /// <summary>
        /// Each row holds the mode and its button, the public bool field that reads true while the
        /// mode is on, the stamina to set and the seconds to wait. For example, Susano2 at stamina
        /// 3 must have Gate false within 0.4 s.
        /// </summary>
        [Theory]
        [InlineData("Buff", "Sharin", "Sharingan", 5, 1.1f)]
        [InlineData("Byugan", "Bya", "kaiokenAt", 5, 0.05f)]
        [InlineData("byakugan", "Sharin", "SharinganUsed", 1, 0.05f)]
        [InlineData("Sharingan", "Sharin", "SharinganUsed", 1, 0.05f)]
        [InlineData("Sharingan", "Ms", "MsUsed", 1, 0.05f)]
        [InlineData("CursedSeal", "curse", "Cuursed", 8, 1.1f)]
        [InlineData("KilaBi", "curse", "Cuursed", 8, 1.1f)]
        [InlineData("KaitenPlayer", "kaioken", "kaiokenAt", 5, 0.05f)]
        [InlineData("kaitenn", "kaioken", "kaiokenAt", 1, 0.05f)]
        [InlineData("SusanoActive", "kaioken", "kaiokenAt", 1, 0.05f)]
        [InlineData("Portao", "OpenGate", "Gate", 8, 1.1f)]
        [InlineData("Susano2", "OpenGate", "Gate", 3, 0.4f)]
        [InlineData("Kaioken", "kaioken", "kaiokenAt", 5, 0.05f)]
        [InlineData("Kaioken", "Flyy", "FlyBird", 3, 0.05f)]
        public void EachDrainingModeEndsWhenStaminaRunsOut(string mode, string button, string onField, int stamina, float seconds)
        {
            StartWith(mode);
            // The component is found by its type name, so the row's mode must match the class name
            // exactly; First throws if no such component is on Player.
            Component script = Player.GetComponents<Component>().First(c => c.GetType().Name == mode);
            // Reflection reads the field by name. GetField with only a name finds public fields
            // only, and the cast needs the field to be a bool.
            bool On() => (bool)script.GetType().GetField(onField).GetValue(script);
            Game.Do($"click Player {mode}.{button}");
            Assert.True(On());
            // Stamina is lowered only after the mode is on, so the drain starts from this value.
            Player.GetComponent<Stamina>().playerCurrentStamina = stamina;
            // Invariant formatting keeps a period as the decimal point in the command.
            Game.Do("wait " + seconds.ToString(CultureInfo.InvariantCulture));
            Assert.False(On());
        }

        /// <summary>Paralize drains stamina past zero within a frame, before the modes that come after it; then Stamina
        /// holds it at 1. The modes that are off stay off.</summary>
        [Fact]
        public void ModesThatAreOffStayOffWhenStaminaRunsOut()
        {
            Game.Start("Lobby");
            // Starts the Genin exam and lets it settle, then drops stamina by 95 from the 100 a
            // fresh start has, leaving 5, before Paralize is clicked.
            Game.Do("click Player Missoes.GeninRank", "wait 1.5", "click Player Stamina.StaminaDown 95", "click Player Paralize.Click", "wait 1.5");
            // No mode took effect: there is no Terra clone, speed is the base 3.5, damage is 10
            // and Kaiten's timetotal is still 0.
            Assert.Null(GameObject.Find("Terra(Clone)"));
            Assert.Equal(3.5f, Player.GetComponent<MoveJoystick>().moveSpeed, 3);
            Assert.Equal(10, Player.GetComponent<HurtEnem>().minDamageToGive);
            Assert.Equal(0, Player.GetComponent<KaitenPlayer>().timetotal);
        }

        [Fact]
        public void SharinganShowsFreezeAtLevelFifty()
        {
            Game.Start("Lobby");
            // The level is written straight to PlayerStats before the press.
            Player.GetComponent<PlayerStats>().currentLevel = 50;
            Game.Do("click Player Sharingan.Sharin", "wait 0.05");
            // At level 50, FreezeButton shows and AmaterasuButton does not.
            Assert.NotNull(GameObject.Find("FreezeButton"));
            Assert.Null(GameObject.Find("AmaterasuButton"));
        }

        [Theory]
        [InlineData("SeninMode")]
        [InlineData("seninJiraya")]
        public void SeninModesWaitForTheirCooldownAndEndWhenTheirTimeIsUp(string mode)
        {
            Game.Start("Lobby");
            MoveJoystick move = Player.GetComponent<MoveJoystick>();
            HurtEnem melee = Player.GetComponent<HurtEnem>();
            string press = $"click Player {mode}.Sennin";
            // A press right after start does nothing while the cooldown runs: speed and damage
            // stay at 3.5 and 10.
            Game.Do(press);
            Assert.Equal(3.5f, move.moveSpeed, 3);
            Assert.Equal(10, melee.minDamageToGive);

            // After 5.1 s the press works, giving speed 5.6 and damage 6.
            Game.Do("wait 5.1", press);
            Assert.Equal(5.6f, move.moveSpeed, 3);
            Assert.Equal(6, melee.minDamageToGive);
            // A press 14.5 s into the mode does not end it early, so damage is still 6.
            Game.Do("wait 14.5", press);
            Assert.Equal(6, melee.minDamageToGive);
            Game.Do("wait 1");
            // Once the time is up, speed is back to 3.5 but damage settles at 2, not the 10 of a
            // fresh start.
            Assert.Equal(3.5f, move.moveSpeed, 3);
            Assert.Equal(2, melee.minDamageToGive);
        }
    }
}
