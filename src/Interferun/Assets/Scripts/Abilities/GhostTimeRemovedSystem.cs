/*
 * Ends a Ghost effect when its timer entity loses TimeRemaining: plays the deactivation sound,
 * removes Ghost from the car in Handler, and destroys the timer.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GhostTimeRemovedSystem : ReactiveSystem<AbilityEntity> {
    private readonly SoundService soundService;

    public GhostTimeRemovedSystem(Contexts contexts, Services services) : base(contexts.ability) {
        soundService = services.SoundService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.TimeRemaining.Removed());
    }

    /// <summary>
    /// TimeRemaining removal also triggers grenade and harpoon systems; requiring Ghost and Handler
    /// keeps this to ghost timer entities.
    /// </summary>
    protected override bool Filter(AbilityEntity entity) {
        return !entity.hasTimeRemaining && entity.hasGhost && entity.hasHandler;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        for (int i = 0, count = entities.Count; i < count; i++) {
            soundService.PlaySound("ghost_deactivated");
            entities[i].handler.value.RemoveGhost();
            entities[i].isDestroyed = true;
        }
    }
}
