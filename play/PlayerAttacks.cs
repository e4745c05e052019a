using UnityEngine;

namespace Play
{
    /// <summary>The templates the player's basic shots copy and the character whose Susano mirrors an Ai.</summary>
    public static partial class Scenes
    {
        /// <summary>The ki blast of wave mode, leaving a short-lived trail behind it.</summary>
        private static Kiblast KiblastPrefab()
        {
            GameObject trail = Prefab("KiblastTrail");
            Add<DestroyOverTime>(trail, d => d.timeToDestroy = 0.25f);
            return Add<Kiblast>(Shot("Kiblast"), k => { k.minDamageToGive = 10; k.maxDamageToGive = 20; k.Trail = trail; });
        }

        /// <summary>A ninja shot; HousenkaFraco and KunaiUsu set its damage from HurtEnem's when they fire it.</summary>
        private static Blasteer BlasteerPrefab(string name, int minDamage = 0, int maxDamage = 0) =>
            Add<Blasteer>(Shot(name), b => { b.minDamageToGive = minDamage; b.maxDamageToGive = maxDamage; });

        /// <summary>A plain Ai character with its Susanoo, which susanoooo mirrors, far from the lobby and the
        /// mission places; the enemy Uchiha of the enemy phases can take its place.</summary>
        private static void SusanoUser()
        {
            GameObject sasuke = Obj("SusanoUser", 45, -161);
            Body(sasuke);
            Add<Animator>(sasuke, a => a.runtimeAnimatorController = new RuntimeAnimatorController("Sasuke"));
            Add<Ai>(sasuke, a => { a.distanceToGo = 30; a.moveSpeed = 2; a.minSpeed = 2; a.maxSpeed = 4; a.timeBetweenMove = 1; });
            GameObject susanoo = Obj("Susanoo", parent: sasuke);
            Body(susanoo, 1, false);
            Add<Animator>(susanoo, a => a.runtimeAnimatorController = new RuntimeAnimatorController("Susanoo"));
            Add<susanoooo>(susanoo, s => s.Sasuke = sasuke);
        }
    }
}
