/*
 * Gathers the meta context's event systems into one Entitas feature. These cover currencies,
 * chests, notifications, audio settings, timers and UI handlers. They run in the order they are
 * added, so reordering these lines changes which listeners hear of a change first within a single
 * execution.
 */
using Entitas;

public sealed class MetaEventSystems : Feature
{
    public MetaEventSystems(Contexts contexts)
    {
        Add(new MetaActiveEventSystem(contexts));
        Add(new MetaActiveRemovedEventSystem(contexts));
        Add(new MetaAnyActualIntegerEventSystem(contexts));
        Add(new MetaAdsResultEventSystem(contexts));
        Add(new ChestHangarStateEventSystem(contexts));
        Add(new AnyChestStateEventSystem(contexts));
        Add(new AnyCoinsEventSystem(contexts));
        Add(new AnyGearsEventSystem(contexts));
        Add(new AnyGemsEventSystem(contexts));
        Add(new MetaIntegerEventSystem(contexts));
        Add(new MetaAnyIntegerEventSystem(contexts));
        Add(new AnyMusicEventSystem(contexts));
        Add(new MetaNewEventSystem(contexts));
        Add(new MetaNewRemovedEventSystem(contexts));
        Add(new AnyNotificationEventSystem(contexts));
        Add(new MetaParentEventSystem(contexts));
        Add(new MetaSiblingIndexEventSystem(contexts));
        Add(new AnySoundsEventSystem(contexts));
        Add(new AnyStartOpenChestEventSystem(contexts));
        Add(new MetaTimeRemainingEventSystem(contexts));
        Add(new MetaTimeRemainingRemovedEventSystem(contexts));
        // Only the removal of TimeValidationRequested is reported for meta entities, because no
        // system for its addition is registered in this feature.
        Add(new MetaTimeValidationRequestedRemovedEventSystem(contexts));
        Add(new MetaTimeValidationStatusEventSystem(contexts));
        Add(new MetaAnyUiHandlerEventSystem(contexts));
        Add(new MetaUiHandlerEventSystem(contexts));
        Add(new AnyVibrationEventSystem(contexts));
    }
}
