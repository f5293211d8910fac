/*
 * Counts down the remaining time of each unlocking hangar chest by the frame delta from the time
 * service, and hands the chest to the chests service to open once the time runs out.
 */
using System.Collections.Generic;
using Entitas;

public sealed class HangarChestTimeRemainingSystem : IExecuteSystem {
    private readonly ChestsService chestsService;
    private readonly ITimeService timeService;

    private readonly IGroup<MetaEntity> unlockingChests;
    private readonly List<MetaEntity> unlockingChestsBuffer;

    public HangarChestTimeRemainingSystem(Contexts contexts, Services services) {
        chestsService = services.ChestsService;
        timeService = services.TimeService;
        // Chests already marked to start opening, or flagged destroyed, are left out, so their
        // timer stops.
        unlockingChests = contexts.meta.GetGroup(MetaMatcher.AllOf(MetaMatcher.OpeningChest, MetaMatcher.ChestHangarState,
            MetaMatcher.TimeRemaining).NoneOf(MetaMatcher.StartOpenChest, MetaMatcher.Destroyed));
        unlockingChestsBuffer = new List<MetaEntity>();
    }

    public void Execute() {
        float deltaTime = timeService.UnscaledDeltaTime();
        // The buffered snapshot lets RemoveTimeRemaining take the entity out of the group during
        // the loop.
        foreach (MetaEntity entity in unlockingChests.GetEntities(unlockingChestsBuffer)) {
            // With 0.5 left and a delta of 0.6 the value becomes -0.1, so the chest opens in this
            // frame.
            entity.ReplaceTimeRemaining(entity.timeRemaining.value - deltaTime);
            if (entity.timeRemaining.value <= 0) {
                entity.RemoveTimeRemaining();
                chestsService.OpenChest(entity);
            }
        }
    }
}
