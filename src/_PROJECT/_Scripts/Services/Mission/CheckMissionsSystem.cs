/*
 * Completes missions whose progress has reached its target, and persists every mission whose
 * progress has changed. The trigger fires when a mission with quantity, type and state newly
 * matches or has one of them replaced, so each ReplaceQuantity from the Increase systems arrives
 * here. On completion the mission is marked Completed and the unique completed-missions counter is
 * increased and flagged Replaced, which IncreaseCompletedMissionsSystem reacts to. Completion also
 * sends a mission_completed analytics event and raises the stats counter behind the
 * missions_completed user property.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CheckMissionsSystem : ReactiveSystem<MissionEntity>
{
    private readonly MissionContext missionContext;
    private readonly StatsContext statsContext;

    private readonly MissionsService missionsService;
    private readonly StatsService statsService;
    private readonly AnalyticsService analyticsService;

    public CheckMissionsSystem(Contexts contexts, Services services) : base(contexts.mission)
    {
        missionContext = contexts.mission;
        statsContext = contexts.stats;
        missionsService = services.MissionsService;
        statsService = services.StatsService;
        analyticsService = services.AnalyticsService;
    }

    protected override ICollector<MissionEntity> GetTrigger(IContext<MissionEntity> context)
    {
        return context.CreateCollector(MissionMatcher.AllOf(
            MissionMatcher.Quantity,
            MissionMatcher.MissionType,
            MissionMatcher.MissionState));
    }

    protected override bool Filter(MissionEntity entity)
    {
        return entity.hasQuantity &&
               entity.hasMissionType &&
               entity.hasMissionState && entity.missionState.value == MissionState.Active;
    }

    protected override void Execute(List<MissionEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            // The comparison is >=, so overshooting also completes the mission. For example, with
            // maxValue 5, a quantity of 5 or 6 completes it and 4 does not.
            if (entities[i].quantity.value >= entities[i].quantity.maxValue)
            {
                // Leaving Active makes this entity fail Filter on later passes, so the same
                // mission is not completed or counted twice.
                entities[i].ReplaceMissionState(MissionState.Completed);
                MissionEntity completedMissionsCountEntity = missionContext.completedMissionsCountEntity;
                completedMissionsCountEntity.ReplaceInteger(completedMissionsCountEntity.integer.value + 1);
                // IncreaseCompletedMissionsSystem requires this flag together with the replaced
                // Integer before it reacts.
                completedMissionsCountEntity.isReplaced = true;
                analyticsService.CreateFirebaseEvent("mission_completed",
                    new Dictionary<string, object>
                    {
                        {"mission_name", entities[i].missionType.value.ToString()},
                        {"session_number", statsContext.sessionsCountEntity.integer.value},
                        {"match_number", statsContext.countRaceEntity.integer.value},
                        {"sec_in_game", statsService.TotalGameSeconds},
                    });
                
                // This stats counter is separate from the mission-context counter above, and its
                // new value is sent as the user property.
                StatsEntity missionsCompletedEntity = statsContext.missionsCompletedCountEntity;
                int completedCount = missionsCompletedEntity.integer.value + 1;
                missionsCompletedEntity.ReplaceInteger(completedCount);
                analyticsService.CreateFirebaseUserProperty("missions_completed", completedCount.ToString());
            }

            // Every processed mission is saved whether or not it completed, so partial progress is
            // stored after each increment.
            missionsService.SaveMission(entities[i]);
            // The flag is cleared for every processed mission, including those that did not
            // complete.
            entities[i].isReplaced = false;
        }
    }
}
