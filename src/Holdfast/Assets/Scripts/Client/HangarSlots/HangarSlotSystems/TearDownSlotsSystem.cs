/*
 * On teardown, flags every entity in the Slot group as destroyed; GetEntities takes a snapshot, so
 * the loop is not affected by later changes to the group.
 */
using Entitas;

public sealed class TearDownSlotsSystem : ITearDownSystem
{
    private readonly IGroup<SlotEntity> slots;

    public TearDownSlotsSystem(Contexts contexts, Services services)
    {
        slots = contexts.slot.GetGroup(SlotMatcher.Slot);
    }

    public void TearDown()
    {
        foreach (SlotEntity slot in slots.GetEntities())
        {
            slot.isDestroyed = true;
        }
    }
}
