using System.Collections.Generic;
using Entitas;

/// <summary>
/// Takes a Turbo flame whose timer has just been removed and detaches it from its car. It reparents
/// the flame under the game root and gives it 1.5 more seconds before destruction.
/// </summary>
public sealed class TurboTrailDetachSystem : ReactiveSystem<AbilityEntity>
{
    public TurboTrailDetachSystem(Contexts contexts, Services services) : base(contexts.ability)
    {
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.TimeRemaining.Removed());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        // Requiring a Handler prevents a second pass: the Handler is removed below, so the next
        // timer removal no longer matches.
        return entity.hasTimeRemaining == false && entity.hasHandler && entity.isTurboElement;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (var entity in entities)
        {
            entity.RemoveHandler();
            entity.ReplaceParent(GameController.Instance.Game, true);
            // Re-adds the timer that was just removed, this time with the destroy flag set.
            entity.ReplaceTimeRemaining(1.5f);
            entity.isDestroyOnTimeRemainingRemove = true;
        }
    }
}
