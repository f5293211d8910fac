/*
 * Bundles the mission context's event systems into one Entitas feature. Each time it executes, the
 * systems run in the order they are added. Moving an entry changes which mission listeners are
 * notified first within the same pass.
 */
using Entitas;

public sealed class MissionEventSystems : Feature
{
    public MissionEventSystems(Contexts contexts)
    {
        Add(new MissionActiveEventSystem(contexts));
        Add(new MissionActiveRemovedEventSystem(contexts));
        Add(new AnyButtonEventSystem(contexts));
        Add(new MissionAnyCarEnergyEventSystem(contexts));
        Add(new MissionGameModeEventSystem(contexts));
        Add(new MissionIntegerEventSystem(contexts));
        Add(new MissionAnyIntegerEventSystem(contexts));
        Add(new MissionRewardEventSystem(contexts));
        Add(new MissionStateEventSystem(contexts));
        Add(new MissionTypeEventSystem(contexts));
        Add(new MissionQuantityEventSystem(contexts));
        Add(new MissionTimeRemainingEventSystem(contexts));
        Add(new MissionTimeRemainingRemovedEventSystem(contexts));
        // Only the removal of TimeValidationRequested is reported for missions. No system for its
        // addition appears in this list.
        Add(new MissionTimeValidationRequestedRemovedEventSystem(contexts));
        Add(new MissionTimeValidationStatusEventSystem(contexts));
        Add(new MissionAnyUiHandlerEventSystem(contexts));
        Add(new MissionUiHandlerEventSystem(contexts));
    }
}
