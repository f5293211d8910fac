/*
 * Whenever a slot becomes selected, clears the Selected flag on every other selected slot, so the
 * new selection replaces the old one.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RemoveSelectedSlotSystem : ReactiveSystem<SlotEntity>
{
    private readonly SlotContext slotContext;

    public RemoveSelectedSlotSystem(Contexts contexts, Services services)
        : base(contexts.slot)
    {
        this.slotContext = contexts.slot;
    }

    protected override ICollector<SlotEntity> GetTrigger(IContext<SlotEntity> context)
    {
        return context.CreateCollector(SlotMatcher.Selected);
    }

    protected override bool Filter(SlotEntity entity)
    {
        return entity.isSelected;
    }

    protected override void Execute(List<SlotEntity> entities)
    {
        foreach (SlotEntity slotEntity in entities)
        {
            // GetEntities returns a snapshot, so clearing flags, which shrinks the group, does not
            // disturb the loop; if slot 0 was selected and slot 2 is newly selected, only slot 2
            // stays selected.
            foreach (SlotEntity entity in slotContext.GetGroup(SlotMatcher.Selected).GetEntities())
            {
                if (!entity.Equals(slotEntity))
                {
                    entity.isSelected = false;
                }
            }
        }
    }
}
