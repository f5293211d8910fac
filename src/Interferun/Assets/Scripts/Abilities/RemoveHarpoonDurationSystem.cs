/*
 * When a harpoon element's TimeRemaining is removed, switches it to EmptyReel, which
 * HarpoonReelSystem then picks up if the entity is a hook.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RemoveHarpoonDurationSystem : ReactiveSystem<AbilityEntity> {
    public RemoveHarpoonDurationSystem(Contexts contexts, Services services) : base(contexts.ability) {
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.TimeRemaining.Removed());
    }

    protected override bool Filter(AbilityEntity entity) {
        // Checking isHarpoonElement and HarpoonHookState separates harpoons from ghost and grenade
        // timers that share this trigger.
        return !entity.hasTimeRemaining && entity.hasHarpoonHookState && entity.isHarpoonElement;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        for (int i = 0, count = entities.Count; i < count; i++) {
            entities[i].ReplaceHarpoonHookState(HarpoonHookState.EmptyReel);
        }
    }
}
