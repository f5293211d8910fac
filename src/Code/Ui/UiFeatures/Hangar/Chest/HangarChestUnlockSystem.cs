/*
 * Handles the status that arrives on an opening hangar chest. The status and the request flag are
 * taken off the entity. A failed status shows the no-internet popup. A successful status on a
 * chest in the TapToUnlock state starts its unlock at the server timestamp.
 */
using System.Collections.Generic;
using Entitas;

// A hangar chest that asked for time validation (a tap) gets the answer: one waiting to be unlocked starts its timer.
public sealed class HangarChestUnlockSystem : ReactiveSystem<MetaEntity> {
    private readonly ChestsService chestsService;
    private readonly TimeValidationService timeValidationService;
    private readonly InternetService internetService;

    public HangarChestUnlockSystem(Contexts contexts, Services services) : base(contexts.meta) {
        chestsService = services.ChestsService;
        timeValidationService = services.TimeValidationService;
        internetService = services.InternetService;
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
        return context.CreateCollector(MetaMatcher.AllOf(MetaMatcher.OpeningChest, MetaMatcher.ChestHangarState,
            MetaMatcher.TimeValidationStatus).Added());
    }

    protected override bool Filter(MetaEntity entity) {
        // The entity is checked again because its status may have been removed, or opening
        // started, before this batch runs.
        return entity.hasTimeValidationStatus && entity.hasChestHangarState && !entity.isStartOpenChest;
    }

    protected override void Execute(List<MetaEntity> entities) {
        foreach (MetaEntity entity in entities) {
            TimeValidationStatus status = entity.timeValidationStatus.value;
            // Both are cleared before branching, so a later request can add a status and trigger
            // again. A successful chest in any other state only has its request cleared.
            entity.isTimeValidationRequested = false;
            entity.RemoveTimeValidationStatus();

            // Any value other than Success shows the popup, whatever state the chest is in.
            if (status != TimeValidationStatus.Success) {
                internetService.ShowNoInternetPopup();
            } else if (entity.chestHangarState.state == ChestSerialized.State.TapToUnlock) {
                chestsService.StartUnlockChest(entity, timeValidationService.ServerTimestamp());
            }
        }
    }
}
