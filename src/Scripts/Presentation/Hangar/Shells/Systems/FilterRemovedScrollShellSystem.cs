/*
 * Reacts when a shell leaves the View-plus-ScrollIndex group and has lost both components. It
 * refreshes the free-shell count on the empty-shells entity when that entity has a view. It then
 * renumbers the remaining scroll shells from zero, so the indices stay contiguous. The replaced
 * indices are what FilterScrollShellSystem reacts to for shells that still have a view.
 */
using System.Collections.Generic;
using Entitas;

    public sealed class FilterRemovedScrollShellSystem : ReactiveSystem<ShellEntity>
    {
        readonly ShellContext shellContext;
        readonly IGroup<ShellEntity> scrollShells;

        public FilterRemovedScrollShellSystem(Contexts contexts, Services services) : base(contexts.shell)
        {
            shellContext = contexts.shell;
            scrollShells = contexts.shell.GetGroup(ShellMatcher.ScrollIndex);
        }

        protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context)
        {
            // Removed() collects entities as they leave the group, which happens when they lose
            // either component.
            return context.CreateCollector(ShellMatcher.AllOf(ShellMatcher.View, ShellMatcher.ScrollIndex)
                .Removed());
        }

        /// <summary>
        /// An entity that lost only its view, or only its index, is skipped.
        /// </summary>
        protected override bool Filter(ShellEntity entity)
        {
            return !entity.hasView && !entity.hasScrollIndex;
        }

        protected override void Execute(List<ShellEntity> entities)
        {
            ShellEntity emptyShellsEntity = shellContext.emptyShellsEntity;
            if (emptyShellsEntity != null && emptyShellsEntity.hasView)
                emptyShellsEntity.ReplaceEmptyShellsCount(Data.Shells.Storage.FreeShellsCount);
            
            // Indices are reassigned in the order the group returns its entities, and nothing here
            // sorts them. For example, if one of three shells leaves, the two that remain get 0
            // and 1.
            ShellEntity[] entityList = scrollShells.GetEntities();
            for (int i = 0; i < entityList.Length; i++)
            {
                entityList[i].ReplaceScrollIndex(i);
            }
        }
    }
