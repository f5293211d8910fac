/*
 * Runs whenever a shell has both a view and a scroll index, whether newly added or replaced. It
 * moves the shell's view to the sibling position given by its index and refreshes its redundancy
 * flag from storage. It then updates the free-shell count and moves the empty-shells view and then
 * the new-shell view to the end of the scroll.
 */
using System.Collections.Generic;
using Entitas;

    public sealed class FilterScrollShellSystem : ReactiveSystem<ShellEntity>
    {
        readonly ShellContext shellContext;

        public FilterScrollShellSystem(Contexts contexts, Services services) : base(contexts.shell)
        {
            shellContext = contexts.shell;
        }

        protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context)
        {
            return context.CreateCollector(ShellMatcher.AllOf(ShellMatcher.View, ShellMatcher.ScrollIndex));
        }

        protected override bool Filter(ShellEntity entity)
        {
            return entity.hasView && entity.hasScrollIndex;
        }

        protected override void Execute(List<ShellEntity> entities)
        {
            foreach (ShellEntity entity in entities)
            {
                // The scroll index serves both as the storage lookup key and as the view's sibling
                // position.
                int shellIndex = entity.scrollIndex.value;
                entity.isRedundant = Data.Shells.Storage.IsRedundant(shellIndex);
                entity.view.value.SetSiblingIndex(shellIndex);
            }

            ShellEntity emptyShellsEntity = shellContext.emptyShellsEntity;
            if (emptyShellsEntity != null && emptyShellsEntity.hasView)
            {
                emptyShellsEntity.ReplaceEmptyShellsCount(Data.Shells.Storage.FreeShellsCount);
                // Order matters here. Empty shells are moved last first, and the new-shell view is
                // moved after them, so the new-shell view ends up after the empty-shells view.
                // With three shells the order is 0, 1, 2, empty shells, new shell.
                emptyShellsEntity.view.value.SetAsLastSibling();
            }

            ShellEntity newShellEntity = shellContext.newShellEntity;
            if (newShellEntity != null && newShellEntity.hasView)
                newShellEntity.view.value.SetAsLastSibling();
        }
    }
