/*
 * Lets a harpooned car drag the harpoon's owner. When the car a hook is attached to activates a
 * Turbo, the owner's harpoon speed effectors are swapped for that Turbo's speed curve and the hook
 * is marked as dragging. The group holds connected hooks that are not yet dragging. The filter
 * matches new abilities whose car is some hook's target and whose card is in that hook's binding
 * types.
 */
using System.Collections.Generic;
using Entitas;

public sealed class HarpoonAbilityDragSystem : ReactiveSystem<AbilityEntity> {
    private readonly IGroup<AbilityEntity> connectedHarpoons;
    private readonly List<AbilityEntity> connectedHarpoonsBuffer;

    private readonly CarsAbilityService carsAbilityService;
    private readonly CarsMotionService carsMotionService;

    public HarpoonAbilityDragSystem(Contexts contexts, Services services) : base(contexts.ability) {
        // Excluding HarpoonDragging removes a hook from the group once it drags, so its curve is
        // applied a single time.
        connectedHarpoons = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.HarpoonHook, AbilityMatcher.Target, AbilityMatcher.Handler).NoneOf(AbilityMatcher.Destroyed, AbilityMatcher.HarpoonDragging));
        connectedHarpoonsBuffer = new List<AbilityEntity>();
        carsAbilityService = services.CarsAbilityService;
        carsMotionService = services.CarsMotionService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        // Collects every live ability with Handler and Card; the narrowing happens in Filter.
        return context.CreateCollector(AbilityMatcher.AllOf(AbilityMatcher.Handler, AbilityMatcher.Card).NoneOf(AbilityMatcher.Destroyed));
    }

    protected override bool Filter(AbilityEntity entity) {
        if (entity.hasHandler && entity.hasCard) {
            // GetEntities refills the reusable buffer rather than allocating a new array for each
            // filtered entity.
            foreach (AbilityEntity harpoon in connectedHarpoons.GetEntities(connectedHarpoonsBuffer)) {
                for (int i = 0, count = harpoon.harpoonHook.info.typesBindingSpeed.Length; i < count; i++) {
                    if (harpoon.target.value == entity.handler.value && entity.card.type == harpoon.harpoonHook.info.typesBindingSpeed[i]) {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        for (int i = 0, count = entities.Count; i < count; i++) {
            // Filter can admit any type listed in typesBindingSpeed, but only Turbo has an effect
            // here.
            if (entities[i].card.type == CardType.Turbo) {
                TurboAbilityInfo info = ((TurboAbilityData) Data.Cards.GetCardAbilityData(entities[i].card.type)).GetInfo(entities[i].level.value);

                // Walks the buffered copy, since setting isHarpoonDragging drops the hook from the
                // group during the loop.
                foreach (AbilityEntity harpoon in connectedHarpoons.GetEntities(connectedHarpoonsBuffer)) {
                    if (harpoon.target.value != entities[i].handler.value) {
                        continue;
                    }
                    // Harpoon effectors on the owner are removed before the Turbo curve is applied
                    // to it.
                    carsMotionService.RemoveSpeedEffectorsFromCar(harpoon.handler.value, CardType.Harpoon);
                    carsMotionService.ApplySpeedCurve(harpoon.handler.value, info.speedCurve, entities[i].card.type);
                    harpoon.isHarpoonDragging = true;
                }
            }
        }
    }
}
