/*
 * Advances energy-threshold missions each time the player's car consumes energy. The trigger fires
 * when the player car has EnergyConsumption, CarEnergy and the Replaced flag together. Outside the
 * tutorial, each Active mission compares the amount consumed with its own CarEnergy threshold. A
 * use below the threshold counts for AbilityLessEnergyUse, and a use above it counts for
 * AbilityMoreEnergyUse. The car's Replaced flag is then cleared.
 */
using System.Collections.Generic;
using Entitas;

public sealed class IncreaseAbilityEnergyUseSystem : ReactiveSystem<CarEntity>
{
    private readonly GameContext gameContext;
    private readonly IGroup<MissionEntity> missionsWithAbilityEnergyUse;
    private readonly List<MissionEntity> missionsWithAbilityEnergyUseBuffer;

    public IncreaseAbilityEnergyUseSystem(Contexts contexts, Services services) : base(contexts.car)
    {
        gameContext = contexts.game;
        missionsWithAbilityEnergyUse = contexts.mission.GetGroup(MissionMatcher.AllOf(
            MissionMatcher.MissionState,
            MissionMatcher.MissionType,
            MissionMatcher.Quantity,
            MissionMatcher.CarEnergy
        ));
        missionsWithAbilityEnergyUseBuffer = new List<MissionEntity>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        return context.CreateCollector(CarMatcher.AllOf(
            CarMatcher.Player,
            CarMatcher.EnergyConsumption,
            CarMatcher.CarEnergy,
            CarMatcher.Replaced
        ));
    }
    
    protected override bool Filter(CarEntity entity)
    {
        return entity.isPlayer && entity.hasEnergyConsumption && entity.hasCarEnergy && entity.isReplaced && !gameContext.hasTutorial;
    }

    protected override void Execute(List<CarEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            foreach (MissionEntity mission in missionsWithAbilityEnergyUse.GetEntities(missionsWithAbilityEnergyUseBuffer))
            {
                if (mission.missionState.value == MissionState.Active)
                {
                    // Both comparisons are strict, so a consumption equal to the threshold
                    // advances neither type. For example, with a threshold of 3, consuming 2
                    // counts as less, 4 counts as more, and 3 counts as neither.
                    if (mission.missionType.value == MissionType.AbilityLessEnergyUse &&
                               entities[i].energyConsumption.amount < mission.carEnergy.amount)
                    {
                        mission.ReplaceQuantity(mission.quantity.value + 1, mission.quantity.maxValue);
                    }
                    else if (mission.missionType.value == MissionType.AbilityMoreEnergyUse &&
                             entities[i].energyConsumption.amount > mission.carEnergy.amount)
                    {
                        mission.ReplaceQuantity(mission.quantity.value + 1, mission.quantity.maxValue);
                    }
                }
            }
            // The flag is cleared for every processed car, whether or not a mission matched, so
            // the car passes Filter again only after something sets the flag anew.
            entities[i].isReplaced = false;
        }
    }
}
