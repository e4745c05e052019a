using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class ProjectileTests
    {
        /// <summary>Each technique's button casts its projectile or effect, which reaches the enemy and hurts it: the
        /// Lobby's Enemy (made sturdy, so it is not revived at full health), the Itachi Kirin strikes once its countdown
        /// is over, or main's Vegeta. The player first moves toward the enemy (shots fly that way): a little for shots,
        /// up to it for what stays in the hand or at the player's feet.</summary>
        [Theory]
        [InlineData("Lobby", "Chidori.attack", "Chidori", "Enemy", "1.2", "0.5")]
        [InlineData("Lobby", "Amaterasu.attack", "Amaterasu", "Enemy", "0.3", "1")]
        [InlineData("Lobby", "AmaterasuRPG.attack", "Amaterasu", "Enemy", "0.3", "1")]
        [InlineData("Lobby", "SandBox.attack", "Caixao", "Enemy", "0.3", "6")]
        [InlineData("Lobby", "Shurikens.Use", "Shuriken", "Enemy", "0.3", "1")]
        [InlineData("Lobby", "Windmill.attack", "Windmill", "Enemy", "0.3", "1")]
        [InlineData("Lobby", "TempestadeArmas.Click", "Arma", "Enemy", "1.2", "1")]
        [InlineData("Lobby", "Ondaas.Click", "Onda", "Enemy", "0.3", "1")]
        [InlineData("Lobby", "Minas.click", "Tag", "Enemy", "1.2", "0.5")]
        [InlineData("Lobby", "DeusDaMorte.Click", "Shinigami", "Enemy", "1.2", "0.5")]
        [InlineData("Lobby", "Create.Use", "Oodama", "Enemy", "1.2", "0.5")]
        [InlineData("Lobby", "Kirin.kirin", "KirinBolt", "Itachi", "0.3", "1")]
        [InlineData("main", "TripleBlast.Use", "Kiblast", "Vegeta(Clone)", "0.6", "1")]
        public void EachTechniqueCastsWhatReachesTheEnemyAndHurtsIt(string scene, string button, string clone, string target, string walk, string wait)
        {
            Game.Start(scene);
            if (scene == "main")
            {
                WaveControler.waveNumber = "Vegeta";
                Game.Do("click Respawn WaveControler.Next");
            }
            GameObject player = GameObject.Find("Player");
            GameObject itachi = player.GetComponent<Kirin>()?.Itachi;
            // ActiveNearby keeps far enemies off: Kirin is cast near its Itachi.
            if (button == "Kirin.kirin") player.transform.position = itachi.transform.position + new Vector3(0, -8, 0);
            Game.Do("joystick 0 1", "wait " + walk, "joystick 0 0", "wait 1");
            EnemyHealth enemy = (target == "Itachi" ? itachi : GameObject.Find(target)).GetComponent<EnemyHealth>();
            if (target == "Enemy") enemy.MaxHealth = enemy.CurrentHealth = 5000;
            if (button == "Kirin.kirin") player.GetComponent<Kirin>().timer = 0;
            int before = enemy.CurrentHealth;

            Game.Do("wait 0.02", "click Player " + button);
            bool seen = false;
            for (int frame = 0; frame < 18; frame++)
            {
                Game.Do("wait 0.02");
                seen |= GameObject.Find(clone + "(Clone)") != null;
            }
            Assert.True(seen);
            Game.Do("wait " + wait);
            Assert.True(enemy.CurrentHealth < before);
        }

        /// <summary>Chidori's cooldown is still running at the start; with too little stamina, neither a shot, nor a
        /// mine, nor a storm of weapons is cast, and nothing is paid.</summary>
        [Fact]
        public void WithTheCooldownRunningOrTooLittleStaminaNothingIsCast()
        {
            Game.Start("Lobby");
            GameObject player = GameObject.Find("Player");
            Stamina stamina = player.GetComponent<Stamina>();
            Game.Do("click Player Chidori.attack", "wait 0.02");
            Assert.Null(GameObject.Find("Chidori(Clone)"));
            Assert.Equal(100, stamina.playerCurrentStamina);

            stamina.playerCurrentStamina = 5;
            Game.Do("wait 0.02", "click Player Amaterasu.attack", "click Player Minas.click", "click Player TempestadeArmas.Click", "wait 0.5");
            Assert.Null(GameObject.Find("Amaterasu(Clone)"));
            Assert.Null(GameObject.Find("Tag(Clone)"));
            Assert.Null(GameObject.Find("Arma(Clone)"));
            Assert.Equal(5, stamina.playerCurrentStamina);
            Assert.Equal(1000, player.GetComponent<PlayerHealth>().playerCurrentHealth);
        }

        /// <summary>A wave cast throws nothing on the frames before its up and down waves come, and every shuriken of
        /// a volley flies at the thrower's speed.</summary>
        [Fact]
        public void WavesThrowNothingAndEveryShurikenIsArmed()
        {
            Game.Start("Lobby");
            Game.Do("click Player Ondaas.Click", "wait 0.5", "click Player Shurikens.Use");
            Assert.Empty(Game.Errors);
            Assert.All(Engine.ActiveObjects().Where(g => g.name == "Shuriken(Clone)"), g => Assert.Equal(12, g.GetComponent<Kiblast>().speed));
        }

        /// <summary>The god of death holds each enemy it touches at that enemy's own spot; cast again while it stands,
        /// the new one takes the first one's place and stays its own 5 s.</summary>
        [Fact]
        public void ASecondShinigamiReplacesTheFirstAndHoldsEachEnemyAtItsOwnSpot()
        {
            Game.Start("Lobby");
            GameObject enemy = GameObject.Find("Enemy"), chicken = GameObject.Find("Galinha(Clone)");
            GameObject.Find("Player").transform.position = new Vector3(45, -58, 0);
            chicken.transform.position = new Vector3(47, -58, 0);
            foreach (GameObject e in new[] { enemy, chicken }) e.GetComponent<EnemyHealth>().MaxHealth = e.GetComponent<EnemyHealth>().CurrentHealth = 5000;
            Game.Do("wait 0.02", "click Player DeusDaMorte.Click", "wait 1");
            GameObject first = GameObject.Find("Shinigami(Clone)");
            Assert.True((enemy.transform.position - chicken.transform.position).magnitude > 2);
            Game.Do("click Player DeusDaMorte.Click", "wait 4.5");
            Assert.True(first == null);
            Assert.NotNull(GameObject.Find("Shinigami(Clone)"));
            Game.Do("wait 1");
            Assert.Null(GameObject.Find("Shinigami(Clone)"));
        }

        /// <summary>The coffin keeps the enemy it caught when a second one touches it, and leaves that one where it is.</summary>
        [Fact]
        public void TheCoffinKeepsTheEnemyItHoldsWhenASecondTouchesIt()
        {
            Game.Start("Lobby");
            GameObject enemy = GameObject.Find("Enemy"), chicken = GameObject.Find("Galinha(Clone)");
            Game.Do("joystick 0 1", "wait 0.3", "joystick 0 0", "wait 1", "click Player SandBox.attack", "wait 1");
            Caixao coffin = GameObject.Find("Caixao(Clone)").GetComponent<Caixao>();
            Assert.Equal(enemy, coffin.Enemie);
            Vector3 touch = coffin.transform.position + new Vector3(0.6f, 0, 0);
            chicken.transform.position = touch;
            Game.Do("wait 0.2");
            Assert.Equal(enemy, coffin.Enemie);
            Assert.True((touch - chicken.transform.position).magnitude < 0.1f);
        }
    }
}
