/*
 * Forwards the completed-missions counter to MissionsService and advances the daily reward
 * progress. It reacts to the unique CompletedMissionsCount entity when its Integer is replaced
 * while the Replaced flag is set, which CheckMissionsSystem does on each completion. It clears
 * that flag afterwards.
 */
using System.Collections.Generic;
using Entitas;

public sealed class IncreaseCompletedMissionsSystem : ReactiveSystem<MissionEntity>
{
    private readonly MissionContext missionContext;
    private readonly MissionsService missionsService;

    public IncreaseCompletedMissionsSystem(Contexts contexts, Services services) : base(contexts.mission)
    {
        missionContext = contexts.mission;
        missionsService = services.MissionsService;
    }

    protected override ICollector<MissionEntity> GetTrigger(IContext<MissionEntity> context)
    {
        return context.CreateCollector(MissionMatcher.AllOf(
            MissionMatcher.CompletedMissionsCount,
            MissionMatcher.Integer,
            MissionMatcher.Replaced)
        );
    }
    
    protected override bool Filter(MissionEntity entity)
    {
        return entity.isCompletedMissionsCount && entity.hasInteger && entity.isReplaced;
    }

    protected override void Execute(List<MissionEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            missionsService.CompletedMissionsCounter = entities[i].integer.value;
            entities[i].isReplaced = false;
            // The reward entity is a unique mission entity and must already carry a Quantity,
            // because its maxValue is read without a check.
            MissionEntity rewardEntity = missionContext.dailyMissionRewardEntity;
            // Reward progress only grows while the counter is within the reward's maxValue. For
            // example, with maxValue 3, completions 1 to 3 each add one and are saved, while a
            // fourth completion leaves the reward unchanged.
            if (entities[i].integer.value <= rewardEntity.quantity.maxValue)
            {
                rewardEntity.ReplaceQuantity(rewardEntity.quantity.value + 1, rewardEntity.quantity.maxValue);
                missionsService.SaveDailyMissionReward(rewardEntity);
            }
        }
    }
}
