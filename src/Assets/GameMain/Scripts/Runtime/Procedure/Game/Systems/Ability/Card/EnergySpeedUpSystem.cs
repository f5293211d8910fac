/*
 * Feeds energy each frame to the car that handles each active energy speed-up ability, spreading
 * the level's energyCount evenly over its duration. The group requires TimeRemaining, so the gain
 * stops in the frame after ReduceElementTimeSystem removes it.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

public sealed class EnergySpeedUpSystem : IExecuteSystem
{
    private readonly ITimeService timeService;
    private readonly IGroup<AbilityEntity> energySpeedUpEntities;
    private readonly List<AbilityEntity> energySpeedUpEntitiesBuffer;

    public EnergySpeedUpSystem(Contexts contexts, Services services)
    {
        timeService = services.TimeService;
        energySpeedUpEntities = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.EnergySpeedUp, 
            AbilityMatcher.Card, AbilityMatcher.Level, AbilityMatcher.Handler, AbilityMatcher.TimeRemaining));
        energySpeedUpEntitiesBuffer = new List<AbilityEntity>();
    }

    public void Execute()
    {
        var deltaTime = timeService.DeltaTime();
        // Fills a reusable buffer with the group's entities instead of allocating a new array each
        // frame.
        energySpeedUpEntities.GetEntities(energySpeedUpEntitiesBuffer);
        for (int i = 0; i < energySpeedUpEntitiesBuffer.Count; i++)
        {
            EnergySpeedUpAbilityInfo energySpeedUpAbilityInfo = ((EnergySpeedUpAbilityData)Data.Cards.
                GetCardAbilityData(energySpeedUpEntitiesBuffer[i].card.type)).GetInfo(energySpeedUpEntitiesBuffer[i].level.value);

            // The rate is energyCount / duration per second, times delta and time scale; for
            // example, 30 energy over 5 seconds with a delta of 0.02 adds 0.12, or 0.06 at a time
            // scale of 0.5.
            var additionalEnergy = energySpeedUpAbilityInfo.energyCount / energySpeedUpAbilityInfo.duration * deltaTime *
                (!energySpeedUpEntitiesBuffer[i].hasTimeScale ? 1f : energySpeedUpEntitiesBuffer[i].timeScale.value);
            // The handler must already have CarEnergy, because its amount is read before the
            // replacement.
            energySpeedUpEntitiesBuffer[i].handler.value.ReplaceCarEnergy(energySpeedUpEntitiesBuffer[i].handler.value.carEnergy.amount + additionalEnergy);
        }
    }
}
