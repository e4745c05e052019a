using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class EnemyAttackTests
    {
        /// <summary>Steps frame by frame until the condition holds, for at most the given seconds.</summary>
        private static bool Within(float seconds, Func<bool> condition)
        {
            for (float t = 0; t < seconds && !condition(); t += Engine.FrameTime) Game.Do("wait 0.01");
            return condition();
        }

        /// <summary>Puts away every other enemy, as if out of sight: the scene runs lighter.</summary>
        private static void Only(params GameObject[] kept)
        {
            foreach (GameObject e in GameObject.FindGameObjectsWithTag("Enemy"))
                if (Array.IndexOf(kept, e) < 0) e.SetActive(false);
        }

        /// <summary>An object of the scene, active or resting in its camp.</summary>
        private static GameObject Named(string name) => Engine.Objects.First(g => g.name == name);

        /// <summary>The Player steps 35 from the ninja's camp, aslant: within its 40, beyond the other camps' and
        /// the ninja's chase radius of 30.</summary>
        private static GameObject Visit(string ninja)
        {
            GameObject enemy = Named(ninja);
            GameObject.Find("Player").transform.position = enemy.transform.parent.parent.position + new Vector3(25, 25, 0);
            Game.Do("wait 0.05");
            return enemy;
        }

        /// <summary>Starts the scene and, when a wave is named, calls it (WaveControler.Next).</summary>
        private static void Start(string scene, string wave)
        {
            Game.Start(scene);
            if (wave != null)
            {
                WaveControler.waveNumber = wave;
                Game.Do("click Respawn WaveControler.Next", "wait 0.05");
            }
        }

        private static int Health(GameObject target) =>
            target.GetComponent<PlayerHealth>()?.playerCurrentHealth ?? target.GetComponent<EnemyHealth>().CurrentHealth;

        // The attacker holds its ground (Ai off), alone, and the Player waits 25 away, out of reach, until the attack
        // is ready; then the Player steps to (dx, dy) from it. The attack's object appears, then the victim's health
        // drops, or, when a wall (Mapa) is in the way, the shot is destroyed and does no harm.
        [Theory]
        [InlineData("main", "Vegeta", "Vegeta(Clone)", "Player", 6, -8, 13, "Galic(Clone)", true)]
        [InlineData("main", "Jess & Butter", "Jess(Clone)", "Player", 6, -8, 4, "Blast(Clone)", true)]
        [InlineData("main", "Jess & Butter", "Butter(Clone)", "Player", 6, -8, 5, "KiBlast(Clone)", true)]
        [InlineData("main", "Ginyu", "Ginyu(Clone)", "Player", 6, -8, 3, "Freeze(Clone)", true)]
        [InlineData("main", "Freeza Final", "FreezaFinal(Clone)", "Player", 6, -8, 8, "Freezadisc(Clone)", true)]
        [InlineData("main", "Freeza Final Power", "FreezaFinalPower(Clone)", "Player", 6, -8, 20, "Deathball(Clone)", true)]
        [InlineData("Lobby", null, "Itachi", "Player", 10, 0, 5, "Gouka(Clone)", true)]
        [InlineData("Lobby", null, "AmaterasuNinja", "Player", 10, 0, 5, "Amaterasu(Clone)", true)]
        [InlineData("Lobby", null, "LeafNinja", "RogueNinja", 0, 20, 5, "BlackFlame(Clone)", true)]
        [InlineData("Lobby", null, "SuitonNinja", "Player", 0, 10, 5, "Suiton(Clone)", true)]
        [InlineData("Lobby", null, "SuitonNinja", "Player", 10, -4, 5, "Suiton(Clone)", false)]
        [InlineData("Lobby", null, "ChidoriNinja", "Player", 2.1f, 0, 2, "Chidori(Clone)", true)]
        [InlineData("Lobby", null, "NagashiNinja", "Player", 3, 0, 2, "Nagashi(Clone)", true)]
        [InlineData("Lobby", null, "ChibakuNinja", "Player", 15, 0, 4, "Chibak(Clone)", true)]
        [InlineData("Lobby", null, "ShadowNinja", "Player", 6, 0, 11, "Shadow(Clone)", true)]
        [InlineData("Lobby", null, "HakkeNinja", "Player", 3, 0, 4, "Hakke(Clone)", true)]
        [InlineData("Lobby", null, "RaiNinja", "Player", 1.5f, 0, 1, "RaiWave(Clone)", true)]
        [InlineData("Lobby", null, "ShinraNinja", "Player", 3, 0, 2, "ShinraWave(Clone)", true)]
        [InlineData("Lobby", null, "BoneNinja", "Player", 2.5f, 0, 7, "BoneCry(Clone)", true)]
        [InlineData("Lobby", null, "SandNinja", "Player", 3, 0, 3, "SandWave(Clone)", true)]
        [InlineData("Lobby", null, "KaitenNinja", "Player", 2.2f, 0, 2, "Kait(Clone)", true)]
        public void RangedAttacksFireWhenInRangeAndReadyAndHurtWhatTheyHit(string scene, string wave, string attacker, string victim,
            float dx, float dy, float ready, string attack, bool hits)
        {
            Start(scene, wave);
            GameObject enemy = Named(attacker), player = GameObject.Find("Player"), target = Named(victim);
            if (enemy.GetComponent<Ai>() is Ai ai) ai.enabled = false;
            player.transform.position = enemy.transform.position + new Vector3(25, 0, 0);
            Game.Do("wait 0.05");
            Only(enemy, target);
            Game.Do($"wait {ready}");
            player.transform.position = enemy.transform.position + new Vector3(dx, dy, 0);
            int before = Health(target);

            Assert.True(Within(20, () => GameObject.Find(attack) != null));
            if (hits) Assert.True(Within(10, () => Health(target) < before));
            else
            {
                Assert.True(Within(3, () => GameObject.Find(attack) == null));
                Assert.True(Health(target) >= before);
            }
        }

        // A gun with a side gone (every object of that tag put away) aims at who is left, or holds its fire, without
        // throwing: an enemy's gun with no Ally fires at the Player; one with no Player, or an allied gun with no
        // Enemy, waits.
        [Theory]
        [InlineData("main", "Raditz", "Raditz(Clone)", "MakenkoGun", "Ally", "Makenko(Clone)")]
        [InlineData("main", "Raditz", "Raditz(Clone)", "MakenkoGun", "Player", null)]
        [InlineData("main", "Jess & Butter", "Jess(Clone)", "BlasterAttack", "Ally", "Blast(Clone)")]
        [InlineData("main", "Jess & Butter", "Jess(Clone)", "BlasterAttack", "Player", null)]
        [InlineData("main", "Jess & Butter", "Butter(Clone)", "RapidKiEnemy", "Ally", "KiBlast(Clone)")]
        [InlineData("main", "Ginyu", "Ginyu(Clone)", "FreezeGun", "Ally", "Freeze(Clone)")]
        [InlineData("Lobby", null, "AmaterasuNinja", "AmaterasuEnemy", "Ally", "Amaterasu(Clone)")]
        [InlineData("Lobby", null, "LeafNinja", "AmaterasuEnemy", "Enemy", null)]
        [InlineData("Lobby", null, "SuitonNinja", "OndaSuiton", "Ally", "Suiton(Clone)")]
        [InlineData("Lobby", null, "SuitonNinja", "OndaSuiton", "Player", null)]
        public void GunsWithASideGoneAimAtWhoIsLeftWithoutThrowing(string scene, string wave, string attacker, string gun,
            string gone, string attack)
        {
            Start(scene, wave);
            GameObject enemy = Named(attacker), player = GameObject.Find("Player");
            if (enemy.GetComponent<Ai>() is Ai ai) ai.enabled = false;
            // ActiveNearby would turn the enemies near the Player back on.
            if (player.GetComponent<ActiveNearby>() is ActiveNearby nearby) nearby.enabled = false;
            player.transform.position = enemy.transform.position + new Vector3(25, 0, 0);
            Game.Do("wait 0.05");
            Only(enemy);
            foreach (GameObject g in GameObject.FindGameObjectsWithTag(gone)) if (g != enemy) g.SetActive(false);
            player.transform.position = enemy.transform.position + new Vector3(6, -8, 0);

            if (attack != null) Assert.True(Within(20, () => GameObject.Find(attack) != null));
            else Game.Do("wait 6");
            Assert.DoesNotContain(Game.Errors, e => e.Contains(gun + ".Update"));
        }

        // A shot hurts what it hits once and is gone: Raditz's Makenko his ally Piccolo at once, Ginyu's Freeze the
        // Player when its stun ends.
        [Theory]
        [InlineData("Raditz", "Raditz(Clone)", "PiccoloBOM(Clone)", "Makenko(Clone)")]
        [InlineData("Ginyu", "Ginyu(Clone)", "Player", "Freeze(Clone)")]
        public void ShotsHurtWhatTheyHitOnce(string wave, string attacker, string victim, string attack)
        {
            Start("main", wave);
            GameObject enemy = Named(attacker), target = Named(victim);
            foreach (GameObject g in new[] { enemy, target }) if (g.GetComponent<Ai>() is Ai ai) ai.enabled = false;
            GameObject.Find("Player").transform.position = enemy.transform.position + new Vector3(25, 0, 0);
            target.transform.position = enemy.transform.position + new Vector3(6, -8, 0);
            Assert.True(Within(20, () => GameObject.Find(attack) != null));

            GameObject shot = GameObject.Find(attack);
            int falls = 0;
            for (int health = Health(target); shot != null; health = Health(target))
            {
                Game.Do("wait 0.01");
                if (Health(target) < health) falls++;
            }
            Assert.Equal(1, falls);
        }

        // A Freeze that meets a second Ginyu on its way to the Player holds him through its stun, then goes, with no
        // exception.
        [Fact]
        public void FreezeThatMeetsAnEnemyHoldsItAndGoes()
        {
            Start("main", "Ginyu");
            Game.Do("click Respawn WaveControler.Next", "wait 0.05");
            GameObject[] ginyus = GameObject.FindGameObjectsWithTag("Enemy").Where(e => e.name == "Ginyu(Clone)").ToArray();
            foreach (GameObject g in ginyus) g.GetComponent<Ai>().enabled = false;
            ginyus[1].transform.position = ginyus[0].transform.position + new Vector3(3, -4, 0);
            GameObject.Find("Player").transform.position = ginyus[0].transform.position + new Vector3(6, -8, 0);
            Game.Do("wait 7");
            Assert.DoesNotContain(Game.Errors, e => e.Contains("Freeze.Update"));
        }

        // Rai's pull (rand 1) holds the Player on the ninja for a fifth of its tempo, also when the Player comes in
        // reach long after the attack was ready.
        [Fact]
        public void RaiHoldsThePlayerItPullsLate()
        {
            Game.Start("Lobby");
            GameObject rai = Named("RaiNinja"), player = GameObject.Find("Player");
            rai.GetComponent<Ai>().enabled = false;
            player.transform.position = rai.transform.position + new Vector3(25, 0, 0);
            Game.Do("wait 0.05");
            Only(rai);
            Game.Do("wait 2");
            rai.GetComponent<RaiAtak>().rand = 1;
            player.transform.position = rai.transform.position + new Vector3(1.5f, 0, 0);
            Game.Do("wait 0.1");
            Assert.True(rai.GetComponent<RaiAtak>().pull);
            Assert.Equal(rai.transform.position, player.transform.position);
        }

        // The Player visits the camps of the phase scripts in turn (the other enemies put away); each script
        // switches its enemy's mode, speed, health or clones on its own clock.
        [Fact]
        public void PhasesSwitchTheirEnemysModeSpeedHealthOrClones()
        {
            Game.Start("Lobby");
            Only();
            T Of<T>(string ninja) => Named(ninja).GetComponent<T>();
            GameObject player = GameObject.Find("Player");
            // Kirin's countdown would drain the Player's stamina (and, through the modes' low-stamina toggles, its
            // health) over this long walk; it stays off here.
            player.GetComponent<Kirin>().enabled = false;

            Visit("Karin");
            Game.Do("click TakaSasuke EnemyHealth.HurtEnemy 50", "click Juugo EnemyHealth.HurtEnemy 30", "wait 0.05");
            Assert.Equal(("JuugoSennin", -10), (Of<Animator>("Juugo").runtimeAnimatorController.name, Of<Ai>("Juugo").minSpeed));
            Game.Do("wait 1");
            Assert.True(Of<EnemyHealth>("TakaSasuke").CurrentHealth > 60);
            Assert.Equal((0f, "Juugo", -5), (Of<Ai>("TakaSasuke").moveSpeed, Of<Animator>("Juugo").runtimeAnimatorController.name, Of<Ai>("Juugo").minSpeed));

            // The Player's Kirin turns on Itachi's Susanoo.
            GameObject itachi = Visit("Itachi");
            itachi.GetComponent<SusanoItachi>().Kirin = true;
            player.transform.position = itachi.transform.position + new Vector3(2, 0, 0);
            int playerHealth = Health(player);
            Game.Do("wait 1.05");
            Assert.True(itachi.transform.Find("Susanoo").gameObject.activeSelf);
            Assert.False(Of<MakenkoGun>("Itachi").enabled || Of<RapidKiEnemy>("Itachi").enabled);
            Assert.InRange(Health(itachi), 560, 575);
            Assert.True(Health(player) <= playerHealth - 100);

            Visit("FastNinja");
            Assert.True(Within(5, () => Of<Befaster>("FastNinja").ativo && Of<Ai>("FastNinja").moveSpeed == 10));
            Assert.Equal("FastNinjaRun", Of<Animator>("FastNinja").runtimeAnimatorController.name);
            Assert.True(Within(5, () => !Of<Befaster>("FastNinja").ativo && Of<Ai>("FastNinja").moveSpeed == 4));
            Visit("SusanoNinja");
            Assert.True(Within(7, () => GameObject.Find("Susano") != null));
            Assert.True(Within(11, () => GameObject.Find("Susano") == null));
            Akimichi akimichi = Visit("AkimichiNinja").GetComponent<Akimichi>();
            Assert.Equal(2, akimichi.transform.localScale.x);
            Assert.True(Within(11, () => akimichi.size || akimichi.faster));
            Assert.True(akimichi.size ? akimichi.transform.localScale.x == 5 : Of<Ai>("AkimichiNinja").moveSpeed == 8);
            Visit("Summoner");
            Assert.True(Within(6, () => GameObject.Find("Summon(Clone)") != null));
            Visit("BunshinNinja");
            Assert.True(Within(7, () => GameObject.FindGameObjectsWithTag("Enemy").Count(e => e.name == "Bunshin(Clone)") == 2));

            Armor armor = Visit("ArmorNinja").GetComponent<Armor>();
            Assert.True(Within(26, () => armor.Opa));
            Game.Do("click ArmorNinja EnemyHealth.HurtEnemy 50", "wait 0.05");
            Assert.Equal((300, 0f), (Health(armor.gameObject), Of<Ai>("ArmorNinja").moveSpeed));
            // The cocoon comes after 30 s; the ninja's blows would beat the Player before that.
            HurtPlayer blows = Of<HurtPlayer>("CocoonNinja");
            (blows.minDamageToGive, blows.maxDamageToGive) = (0, 0);
            Visit("CocoonNinja");
            Assert.True(Within(31, () => GameObject.Find("Cocoon(Clone)") != null));
        }
    }
}
