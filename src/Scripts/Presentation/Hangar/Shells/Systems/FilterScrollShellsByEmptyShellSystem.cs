/*
 * Runs when the empty-shells count is added or replaced, and recomputes the redundancy flag of
 * every shell that has a scroll index.
 */
using System.Collections.Generic;
using Entitas;

    public sealed class FilterScrollShellsByEmptyShellSystem : ReactiveSystem<ShellEntity>
    {
        readonly IGroup<ShellEntity> scrollShells;

        public FilterScrollShellsByEmptyShellSystem(Contexts contexts, Services services) : base(contexts.shell)
        {
            scrollShells = contexts.shell.GetGroup(ShellMatcher.ScrollIndex);
        }

        protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context)
        {
            return context.CreateCollector(ShellMatcher.EmptyShellsCount);
        }

        protected override bool Filter(ShellEntity entity)
        {
            return entity.hasEmptyShellsCount;
        }

        protected override void Execute(List<ShellEntity> entities)
        {
            // The collected entities only signal that the count changed. The flag is refreshed
            // across the whole scroll group.
            foreach (ShellEntity entity in scrollShells)
            {
                int shellIndex = entity.scrollIndex.value;
                entity.isRedundant = Data.Shells.Storage.IsRedundant(shellIndex);
            }
        }
    }
