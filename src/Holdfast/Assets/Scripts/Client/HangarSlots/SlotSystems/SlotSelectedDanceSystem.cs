/*
 * Whenever a slot becomes selected, starts its dance by setting the CharacterDance delay to zero;
 * DanceDelayReduceSystem then counts it down and removes it.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SlotSelectedDanceSystem : ReactiveSystem<SlotEntity>
{
    public SlotSelectedDanceSystem(Contexts contexts, Services services)
        : base(contexts.slot)
    {
    }

    protected override ICollector<SlotEntity> GetTrigger(IContext<SlotEntity> context)
    {
        return context.CreateCollector(SlotMatcher.AllOf(SlotMatcher.Slot, SlotMatcher.Selected));
    }

    protected override bool Filter(SlotEntity entity)
    {
        return entity.hasSlot && entity.isSelected;
    }

    protected override void Execute(List<SlotEntity> entities)
    {
        foreach (SlotEntity entity in entities)
        {
            // Replace works whether or not a dance is already running on the slot.
            entity.ReplaceCharacterDance(0f);
        }
    }
}
