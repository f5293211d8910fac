/*
 * Each frame, adds regenerationSpeed times delta time times the entity's time scale (1 when
 * absent) to the handler car's CarHealed, on top of any healing already queued. Example: speed 5,
 * delta 0.1 and time scale 2 add 1 healing. Cars without CarHealth are skipped.
 */
using Entitas;

public sealed class RegenerationUpdateSystem : IExecuteSystem
{
    readonly IGroup<AbilityEntity> regenerations;
    readonly ITimeService timeService;
    public RegenerationUpdateSystem(Contexts contexts, Services services)
    {
        // Only entities with a Handler car are processed.
        regenerations = Contexts.sharedInstance.ability.GetGroup(AbilityMatcher.AllOf(
            AbilityMatcher.Regeneration, AbilityMatcher.Handler));
        timeService = services.TimeService;
    }

    public void Execute()
    {
        float deltaTime = timeService.DeltaTime();
        foreach (var regeneration in regenerations)
        {
            if (!regeneration.handler.value.hasCarHealth)
            {
                continue;
            }
            RegenerationAbilityInfo info = regeneration.regeneration.info;
            float deltaHealing = info.regenerationSpeed * deltaTime *
                (!regeneration.hasTimeScale ? 1f : regeneration.timeScale.value);
            if (regeneration.handler.value.hasCarHealed)
            {
                regeneration.handler.value.ReplaceCarHealed(regeneration.handler.value.carHealed.value + deltaHealing);
            }
            else
            {
                regeneration.handler.value.AddCarHealed(deltaHealing);
            }
        }
    }
}
