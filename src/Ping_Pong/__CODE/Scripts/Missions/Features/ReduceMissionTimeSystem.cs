/*
 * Counts down the remaining time of each mission that has TimeRemaining and no pending
 * TimeValidationRequested, using the unscaled frame delta. When the value reaches zero or below,
 * TimeRemaining is removed and the mission is flagged Replaced. MissionTimeRemovedSystem's
 * collector catches the removal. The flag set just after it still counts, because that system's
 * Filter runs later, in its own Execute.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class ReduceMissionTimeSystem : IExecuteSystem {

    readonly IGroup<MissionEntity> timedMissions;
    readonly List<MissionEntity> timedMissionsBuffer;
    readonly ITimeService timeService;

    public ReduceMissionTimeSystem(Contexts contexts, Services services) {
        timedMissions = contexts.mission.GetGroup(MissionMatcher.AllOf(MissionMatcher.TimeRemaining).NoneOf(MissionMatcher.TimeValidationRequested));
        timedMissionsBuffer = new List<MissionEntity>();
        timeService = services.TimeService;
    }

    public void Execute() {
        float secondsPassed = timeService.UnscaledDeltaTime();
        foreach (MissionEntity mission in timedMissions.GetEntities(timedMissionsBuffer)) {
            mission.ReplaceTimeRemaining(mission.timeRemaining.value - secondsPassed);
            if (mission.timeRemaining.value <= 0) {
                mission.RemoveTimeRemaining();
                mission.isReplaced = true;
            }
        }
    }

}
