/*
 * At teardown, flags destroyed every ability entity that has at least one of the listed
 * components, covering handlers, results, trails, preparations and the various ability elements.
 * The system only sets the flag and deletes nothing itself.
 */
using Entitas;

public class TearDownAbilitySystem : ITearDownSystem {
    readonly IGroup<AbilityEntity> abilities;

    public TearDownAbilitySystem(Contexts contexts, Services services) {
        // AnyOf means one listed component is enough; entities with none of them are not flagged.
        abilities = contexts.ability.GetGroup(
            AbilityMatcher.AnyOf(
                AbilityMatcher.AbilityHandler,
                AbilityMatcher.AbilityResult,
                AbilityMatcher.AbilityTrail,
                AbilityMatcher.AbilityPreparation,
                AbilityMatcher.DestroyOnTimeRemainingRemove,
                AbilityMatcher.AbsorbingShieldElement,
                AbilityMatcher.HealingShieldElement,
                AbilityMatcher.ShieldElement,
                AbilityMatcher.Flash,
                AbilityMatcher.TurboElement,
                AbilityMatcher.TurboSlamElement,
                AbilityMatcher.RocketElement,
                AbilityMatcher.RocketSwarmElement,
                AbilityMatcher.SmartRocketElement,
                AbilityMatcher.RocketFlame,
                AbilityMatcher.MineElement,
                AbilityMatcher.SpikesElement,
                AbilityMatcher.ShockHitElement,
                AbilityMatcher.Regeneration,
                AbilityMatcher.Flamethrower,
                AbilityMatcher.DroneElement,
                AbilityMatcher.DroneBullet,
                AbilityMatcher.DroneBulletHit,
                AbilityMatcher.Emp,
                AbilityMatcher.AbsorbingTurboElement,
                AbilityMatcher.AtomicRocketElement,
                AbilityMatcher.HarpoonElement,
                AbilityMatcher.FrozenRocketElement,
                AbilityMatcher.BeaconElement,
                AbilityMatcher.GrenadeElement,
                AbilityMatcher.GrenadeVolley,
                AbilityMatcher.Ghost
            )
        );
    }

    /// <summary>
    /// Destroyed is not in the matcher, so setting it does not change group membership and the loop
    /// can flag entities while it iterates.
    /// </summary>
    public void TearDown() {
        foreach (var abilityEntity in abilities) {
            abilityEntity.isDestroyed = true;
        }
    }
}
