/*
 * Advances AbilityClassUse missions when the player prepares an ability. An ability entity that
 * gains AbilityPreparation and a Handler is collected, and Filter keeps only those whose handler
 * is the player while no tutorial is running. For each one, every Active AbilityClassUse mission
 * whose car class equals the prepared card's class has its quantity raised by one.
 * CheckMissionsSystem then decides whether that completes the mission.
 */
using System.Collections.Generic;
using Entitas;

public sealed class IncreaseAbilityClassUseSystem : ReactiveSystem<AbilityEntity>
{
    private readonly GameContext gameContext;
    private readonly CarContext carContext;
    private readonly IGroup<MissionEntity> missionsWithAbilityClassUse;
    private readonly List<MissionEntity> missionsWithAbilityClassUseBuffer;

    public IncreaseAbilityClassUseSystem(Contexts contexts, Services services) : base(contexts.ability)
    {
        gameContext = contexts.game;
        carContext = contexts.car;
        // CarClass is part of the group, so the class comparison below always has a component to
        // read.
        missionsWithAbilityClassUse = contexts.mission.GetGroup(MissionMatcher.AllOf(
            MissionMatcher.MissionState,
            MissionMatcher.MissionType,
            MissionMatcher.Quantity,
            MissionMatcher.CarClass
        ));
        missionsWithAbilityClassUseBuffer = new List<MissionEntity>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.AllOf(
            AbilityMatcher.AbilityPreparation,
            AbilityMatcher.Handler
        ));
    }
    
    protected override bool Filter(AbilityEntity entity)
    {
        // The tutorial check runs at Execute time, so abilities collected during the tutorial are
        // dropped rather than counted later.
        return entity.hasAbilityPreparation && entity.hasHandler && entity.handler.value.isPlayer && !gameContext.hasTutorial;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            foreach (MissionEntity mission in missionsWithAbilityClassUse.GetEntities(missionsWithAbilityClassUseBuffer))
            {
                if (mission.missionState.value == MissionState.Active &&
                    mission.missionType.value == MissionType.AbilityClassUse &&
                    mission.carClass.type == Data.Cards.GetCardData(entities[i].abilityPreparation.card).classType)
                {
                    // maxValue is passed through unchanged. The quantity may go past it, and
                    // CheckMissionsSystem still treats that as complete.
                    mission.ReplaceQuantity(mission.quantity.value + 1, mission.quantity.maxValue);
                }
            }
        }
    }
}
