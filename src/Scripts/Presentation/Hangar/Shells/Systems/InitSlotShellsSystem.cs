/*
 * Runs for each slot entity whose Slot component is added or replaced with a non-null inner slot.
 * For each one it creates a Shell-context entity showing that slot's shell. The entity gets the
 * shell's level, the slot-shell asset and a SlotHandler back-reference to the slot entity.
 */
using System.Collections.Generic;
using Entitas;


    public sealed class InitSlotShellsSystem : ReactiveSystem<SlotEntity>
    {
        readonly ShellContext shellContext;

        public InitSlotShellsSystem(Contexts contexts, Services services) : base(contexts.slot)
        {
            shellContext = contexts.shell;
        }

        protected override ICollector<SlotEntity> GetTrigger(IContext<SlotEntity> context)
        {
            return context.CreateCollector(SlotMatcher.Slot);
        }

        protected override bool Filter(SlotEntity entity)
        {
            // Slot entities whose inner slot is null get no shell entity.
            return entity.hasSlot && entity.slot.slot != null;
        }

        protected override void Execute(List<SlotEntity> entities)
        {
            foreach (SlotEntity entity in entities)
            {
                ShellEntity shellView = shellContext.CreateEntity();
                shellView.AddShell(entity.slot.slot.shell);
                shellView.AddAsset(Data.Assets.screens[ScreenType.Hangar].elements[ScreenElementType.SlotShell]);
                shellView.AddLevel(entity.slot.slot.shell.level);
                // No ScrollIndex is added, so slot shells stay outside the scroll groups and are
                // never reordered. DestroyScrollShellsSystem still destroys them through the Shell
                // group.
                shellView.AddSlotHandler(entity);
                shellView.isPoolView = true;
            }
        }
    }
