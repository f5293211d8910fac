/*
 * Schedules a car's TurboSlam and Flash ability trails for destruction when MotionEdgeDamping is
 * added to that car. The trails are looked up through CarsAbilityService by the car. Each matching
 * trail gets TimeRemaining set to 0.3 seconds and is flagged DestroyOnTimeRemainingRemove, so it
 * goes away once that timer is removed. Other trail types are left untouched.
 */
using System.Collections.Generic;
using System;
using Entitas;
 
public sealed class RemoveAbilityTrailsByMotionEdgeSystem : ReactiveSystem<CarEntity> {

    /// <summary>
    /// Seconds a matching trail lingers; any existing timer, longer or shorter, is overwritten with
    /// this value.
    /// </summary>
    private const float TimeForDetachedEffect = 0.3f;
    readonly CarsAbilityService carsAbilityService;
    readonly CardType[] FilterTypes = new[] {CardType.TurboSlam, CardType.Flash};

    public RemoveAbilityTrailsByMotionEdgeSystem(Contexts contexts, Services services) : base(contexts.car) {
        carsAbilityService = services.CarsAbilityService;
    }
 
    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.MotionEdgeDamping.Added());
    }
 
    protected override bool Filter(CarEntity entity) {
        return entity.hasMotionEdgeDamping;
    }
 
    protected override void Execute(List<CarEntity> entities) {
        for (int i = 0, iMax = entities.Count; i < iMax; i++) {
            List<AbilityEntity> abilities = carsAbilityService.GetAbilityTrailsByCarHandler(entities[i]);
            for (int a = 0, aMax = abilities.Count; a < aMax; a++) {
                if (Array.Exists(FilterTypes, t => t == abilities[a].abilityTrail.type)) {
                    // Replace is used when a timer exists, because Entitas Add throws on a
                    // component that is already present.
                    if (abilities[a].hasTimeRemaining) {
                        abilities[a].ReplaceTimeRemaining(TimeForDetachedEffect);
                    }
                    else {
                        abilities[a].AddTimeRemaining(TimeForDetachedEffect);
                    }
                    abilities[a].isDestroyOnTimeRemainingRemove = true;
                }
            }
        }
    }

}
