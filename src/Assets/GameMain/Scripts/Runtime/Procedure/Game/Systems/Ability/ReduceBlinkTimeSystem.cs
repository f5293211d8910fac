/*
 * Counts down every ElementBlink timer by the frame delta, scaled by TimeScale when present. It
 * removes the component at zero or below, which fires the Self removal event on the entity.
 */
using Entitas;
using System.Collections.Generic;

public sealed class ReduceBlinkTimeSystem : IExecuteSystem
{
    private readonly ITimeService timeService;
    private readonly IGroup<AbilityEntity> durations;
    private readonly List<AbilityEntity> durationsBuffer;

    public ReduceBlinkTimeSystem(Contexts contexts, Services services)
    {
        timeService = services.TimeService;
        durations = contexts.ability.GetGroup(AbilityMatcher.ElementBlink);
        durationsBuffer = new List<AbilityEntity>();
    }

    public void Execute()
    {
        var deltaTime = timeService.DeltaTime();
        // Buffered copy, because removing ElementBlink takes the entity out of the group during
        // the loop.
        foreach (AbilityEntity ability in durations.GetEntities(durationsBuffer))
        {
            // For example, a delta of 0.02 at a time scale of 0.5 turns a blink of 0.3 into 0.29;
            // with no TimeScale the factor is 1.
            ability.ReplaceElementBlink(ability.elementBlink.time - deltaTime * (!ability.hasTimeScale ? 1 : ability.timeScale.value));
            if (ability.elementBlink.time <= 0f)
            {
                ability.RemoveElementBlink();
            }
        }
    }
}
