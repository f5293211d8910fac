/*
 * Fills each slot that has a null Slot with the first shell in storage. It builds a Slot with no
 * abilities, moves the shell out of the shell list into the saved slots, and destroys the shell's
 * scroll entity. Afterwards it asks for car and card notification refreshes.
 */
using System;
using System.Collections.Generic;
using Entitas;

public sealed class FillEmptySlotSystem : ReactiveSystem<SlotEntity>
{
    private readonly GameService gameService;
    private readonly IGroup<ShellEntity> scrollShells;

    public FillEmptySlotSystem(Contexts contexts, Services services)
        : base(contexts.slot)
    {
        gameService = services.GameService;
        scrollShells = contexts.shell.GetGroup(
            ShellMatcher.AllOf(ShellMatcher.Shell).NoneOf(ShellMatcher.SlotHandler));
    }

    protected override ICollector<SlotEntity> GetTrigger(IContext<SlotEntity> context)
    {
        return context.CreateCollector(SlotMatcher.Slot);
    }

    protected override bool Filter(SlotEntity entity)
    {
        // Only empty slots pass; ReplaceSlot in Execute makes the entity be collected again, and
        // this check drops it because it now holds a shell.
        return entity.hasSlot && entity.slot.slot == null;
    }

    protected override void Execute(List<SlotEntity> entities)
    {
        foreach (SlotEntity entity in entities)
        {
            // When storage holds no shells, the slot stays empty.
            if (Data.Shells.Storage.SavedShells.Count > 0)
            {
                Shell shell = Data.Shells.Storage.SavedShells[0];

                var slot = new Slot
                {
                    shell = shell,
                    abilities = new List<CardType>()
                };

                entity.ReplaceSlot(entity.slot.index, entity.slot.type, slot);
                entity.isNew = !string.IsNullOrEmpty(shell.id) && shell.IsNew;
                Data.Shells.Storage.RemoveShell(shell);

                List<Slot> slots = Data.Shells.Storage.SavedSlots;
                // Writes the slot at its index when the saved list is long enough, otherwise
                // appends it; with one saved slot, index 1 is appended as the second entry.
                if (entity.slot.index < slots.Count)
                    slots[entity.slot.index] = slot;
                else
                    slots.Add(slot);
                Data.Shells.Storage.SavedSlots = slots;

                ShellEntity shellHandler = Array.Find(scrollShells.GetEntities(),
                    s => s.shell.value.id == shell.id);
                shellHandler.isDestroyed = true;
            }
        }

        // These refresh requests are made after every pass, even when no slot was filled.
        gameService.CreateGameNotificationUpdate(GameNotificationType.Cars);
        gameService.CreateGameNotificationUpdate(GameNotificationType.CardsAndCars);
    }
}
