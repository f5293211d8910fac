/*
 * Keeps the selection to one shell: when a shell becomes selected, the flag is cleared on every
 * other selected shell.
 */
using System.Collections.Generic;
using Entitas;

    public sealed class RemoveSelectedShellSystem : ReactiveSystem<ShellEntity>
    {
        readonly ShellContext shellContext;

        public RemoveSelectedShellSystem(Contexts contexts, Services services) : base(contexts.shell)
        {
            shellContext = contexts.shell;
        }

        protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context)
        {
            return context.CreateCollector(ShellMatcher.Selected);
        }

        protected override bool Filter(ShellEntity entity)
        {
            return entity.isSelected;
        }

        protected override void Execute(List<ShellEntity> entities)
        {
            foreach (ShellEntity entity in entities)
            {
                // A fresh GetEntities() array is used because clearing isSelected removes entities
                // from the group during the loop. For example, if A is selected and then B is
                // selected, A is cleared and B stays selected.
                foreach (ShellEntity shellEntity in shellContext.GetGroup(ShellMatcher.Selected).GetEntities())
                {
                    if (!shellEntity.Equals(entity))
                        shellEntity.isSelected = false;
                }
            }
        }
    }
