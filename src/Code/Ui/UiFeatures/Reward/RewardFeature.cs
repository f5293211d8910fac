/*
 * Groups the reward screen systems; tap handling is added before the all-received builder, so it
 * runs first in each cycle.
 */
using Entitas;

public sealed class RewardFeature : Feature {
    public RewardFeature(Contexts contexts, Services services) {
        Add(new RewardCardReceiveSystem(contexts, services));
        Add(new AllRewardsReceivedSystem(contexts, services));
        Add(new RewardsTimeRemainingSystem(contexts, services));
        Add(new DestroyRewardElementsSystem(contexts, services));
    }
}
