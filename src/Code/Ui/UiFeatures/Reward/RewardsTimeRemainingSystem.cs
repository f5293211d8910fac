/*
 * Each frame, counts down the time remaining on rewards entities by the time service's delta time
 * and removes the component once it reaches zero or below.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RewardsTimeRemainingSystem : IExecuteSystem {
    private readonly ITimeService timeService;

    private readonly IGroup<UiEntity> timedRewards;
    private readonly List<UiEntity> timedRewardsBuffer;

    public RewardsTimeRemainingSystem(Contexts contexts, Services services) {
        timeService = services.TimeService;
        timedRewards = contexts.ui.GetGroup(UiMatcher.AllOf(UiMatcher.Rewards, UiMatcher.TimeRemaining));
        timedRewardsBuffer = new List<UiEntity>();
    }

    public void Execute() {
        var deltaTime = timeService.DeltaTime();
        // Filling a reused buffer avoids allocation. The copy also allows TimeRemaining to be
        // removed mid-loop, which takes the entity out of the group.
        foreach (var entity in timedRewards.GetEntities(timedRewardsBuffer)) {
            entity.ReplaceTimeRemaining(entity.timeRemaining.value - deltaTime);
            // For example, 0.05 remaining with a delta of 0.1 becomes -0.05, and the component is
            // removed in the same frame.
            if (entity.timeRemaining.value <= 0) {
                entity.RemoveTimeRemaining();
            }
        }
    }
}
