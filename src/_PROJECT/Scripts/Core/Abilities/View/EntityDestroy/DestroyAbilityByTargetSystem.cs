/*
 * When a car entity is flagged destroyed, flags destroyed every shot, shock, drone bullet, grenade
 * volley or beacon ability entity that targets that car.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyAbilityByTargetSystem : ReactiveSystem<CarEntity> {
    readonly IGroup<AbilityEntity> abilitiesWithTarget;

    public DestroyAbilityByTargetSystem(Contexts contexts, Services services) : base(contexts.car) {
        abilitiesWithTarget = contexts.ability.GetGroup(AbilityMatcher
                .AllOf(
                    AbilityMatcher.Target
                )
                .AnyOf(
                    AbilityMatcher.ShockShot,
                    AbilityMatcher.PreparationShock,
                    AbilityMatcher.ShockHitElement,
                    AbilityMatcher.DroneBullet,
                    AbilityMatcher.GrenadeVolley,
                    AbilityMatcher.BeaconElement
                )
            );
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Destroyed);
    }

    /// <summary>
    /// The collector reacts to any entity of this context gaining Destroyed; those without a Car
    /// component, or whose flag has been cleared since, are skipped.
    /// </summary>
    protected override bool Filter(CarEntity entity) {
        return entity.hasCar && entity.isDestroyed;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var entity in entities) {
            foreach (var abEntity in abilitiesWithTarget) {
                // Abilities that are already flagged are left alone.
                if (abEntity.isDestroyed) {
                    continue;
                }

                if (abEntity.target.value == entity) {
                    abEntity.isDestroyed = true;
                }
            }
        }
    }
}
