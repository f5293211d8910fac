/*
 * Groups the slot event systems, covering character dance removal, launch, new, parent, selection
 * and slot changes, into one feature run in the order added.
 */
using Entitas;

public sealed class SlotEventSystems : Feature
{
    public SlotEventSystems(Contexts contexts)
    {
        // Only the removal of CharacterDance is reported here, because no system for its addition
        // appears in this list.
        Add(new CharacterDanceRemovedEventSystem(contexts));
        Add(new AnyLaunchedEventSystem(contexts));
        Add(new SlotNewEventSystem(contexts));
        Add(new SlotNewRemovedEventSystem(contexts));
        Add(new SlotParentEventSystem(contexts));
        Add(new SlotAnySelectedEventSystem(contexts));
        Add(new SlotAnySelectedRemovedEventSystem(contexts));
        Add(new AnySlotEventSystem(contexts));
        Add(new AnySlotRemovedEventSystem(contexts));
    }
}
