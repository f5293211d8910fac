/*
 * Creates one pooled slot entity for each index up to maxSlotsCount and fills it from the saved
 * slots. Indexes past the saved list get a null Slot, which FillEmptySlotSystem then fills.
 */
using System.Collections.Generic;
using Entitas;

public sealed class InitSlotsSystem : IInitializeSystem
{
    private readonly SlotContext slotContext;

    public InitSlotsSystem(Contexts contexts, Services services)
    {
        slotContext = contexts.slot;
    }

    public void Initialize()
    {
        List<Slot> savedSlots = Data.Shells.Storage.SavedSlots;
        for (int i = 0; i < Data.Shells.Storage.maxSlotsCount; i++)
        {
            SlotEntity entity = slotContext.CreateEntity();
            // With maxSlotsCount 3 and one saved slot, indexes 1 and 2 start with a null Slot.
            entity.AddSlot(i, SlotType.Hangar, i >= savedSlots.Count ? null : savedSlots[i]);
            entity.AddAsset(Data.Assets.screens[ScreenType.Hangar].elements[ScreenElementType.Slot]);
            entity.isSelected = i == Data.Shells.Storage.ActiveSlotIndex;
            entity.isNew = i < savedSlots.Count && savedSlots[i].shell.IsNew;
            entity.isPoolView = true;
        }
    }
}
