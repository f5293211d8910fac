/*
 * When a slot gains Selected, stores its index as the active slot in shell storage. If the slot is
 * marked New, it also clears that flag and asks for a refresh of the cards-and-cars notification.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SelectedSlotSavingSystem : ReactiveSystem<SlotEntity>
{
    private readonly GameService gameService;

    public SelectedSlotSavingSystem(Contexts contexts, Services services)
        : base(contexts.slot)
    {
        gameService = services.GameService;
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
            Data.Shells.Storage.ActiveSlotIndex = entity.slot.index;

            // Clearing isNew first means each new slot triggers the notification refresh only on
            // its first selection.
            if (entity.isNew)
            {
                entity.isNew = false;
                gameService.CreateGameNotificationUpdate(GameNotificationType.CardsAndCars);
            }
        }
    }
}
