/*
 * Regenerates missions whose timer ran out. It reacts to TimeRemaining removal and takes Inactive
 * missions flagged Replaced. It regenerates them through the missions service, saves them and
 * clears the flag. A regenerated mission is set Active first only if active plus completed
 * missions are below the configured active count; otherwise it stays Inactive.
 */
using System.Collections.Generic;
using Entitas;

public sealed class MissionTimeRemovedSystem : ReactiveSystem<MissionEntity> {

    readonly MissionsService missionsService;
    readonly IGroup<MissionEntity> activeMissions;

    public MissionTimeRemovedSystem(Contexts contexts, Services services) : base(contexts.mission) {
        missionsService = services.MissionsService;
        activeMissions = contexts.mission.GetGroup(MissionMatcher.MissionState);
    }

    protected override ICollector<MissionEntity> GetTrigger(IContext<MissionEntity> context) {
        return context.CreateCollector(MissionMatcher.TimeRemaining.Removed());
    }

    protected override bool Filter(MissionEntity entity) {
        return !entity.hasTimeRemaining && 
               entity.hasMissionState && 
               entity.missionState.value == MissionState.Inactive && 
               entity.isReplaced;
    }

    protected override void Execute(List<MissionEntity> entities) {
        for (int i = 0, iMax = entities.Count; i < iMax; i++) {
            // Example: with a limit of 3, 1 active and 1 completed, 2 < 3 so the mission becomes
            // Active. With 2 active and 1 completed, it stays Inactive.
            if (missionsService.ActiveMissionsCount + missionsService.CompletedMissionsCount < Data.Missions.activeMissionsCount) {
                entities[i].ReplaceMissionState(MissionState.Active);
            }
            missionsService.GenerateNewMission(entities[i]);
            missionsService.SaveMission(entities[i]);
            entities[i].isReplaced = false;
        }
    }

}
