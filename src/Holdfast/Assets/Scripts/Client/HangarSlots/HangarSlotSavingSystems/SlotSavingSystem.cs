/*
 * When a card loses RemoveCandidate and still has Card, copies the selected slot's ability list
 * into the saved slot at the same index, then writes the list back through the SavedSlots
 * property.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SlotSavingSystem : ReactiveSystem<CardEntity>
{
    private readonly CardContext cardContext;
    private readonly SlotContext slotContext;
    private readonly IGroup<CardEntity> slotCards;

    public SlotSavingSystem(Contexts contexts, Services services)
        : base(contexts.card)
    {
        cardContext = contexts.card;
        slotContext = contexts.slot;
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context)
    {
        return context.CreateCollector(CardMatcher.RemoveCandidate.Removed());
    }

    protected override bool Filter(CardEntity entity)
    {
        return !entity.isRemoveCandidate && entity.hasCard;
    }

    protected override void Execute(List<CardEntity> entities)
    {
        foreach (CardEntity entity in entities)
        {
            // Reads the slot through the shared contexts' unique Selected accessor, which expects
            // a single selected slot; RemoveSelectedSlotSystem runs before this system and clears
            // any others.
            SlotEntity slot = Contexts.sharedInstance.slot.selectedEntity;
            List<Slot> slots = Data.Shells.Storage.SavedSlots;
            slots[slot.slot.index].abilities = slot.slot.slot.abilities;
            Data.Shells.Storage.SavedSlots = slots;
        }
    }
}
