/*
 * On teardown, marks every Shell-context entity that has a Shell component as destroyed, which
 * covers both scroll shells and slot shells. It then destroys the unique empty-shells and
 * new-shell entities. These carry no Shell component, so they need separate handling.
 */
using Entitas;

    public sealed class DestroyScrollShellsSystem : ITearDownSystem
    {
        readonly IGroup<ShellEntity> shells;

        public DestroyScrollShellsSystem(Contexts contexts, Services services)
        {
            shells = contexts.shell.GetGroup(ShellMatcher.Shell);
        }

        public void TearDown()
        {
            foreach (ShellEntity entity in shells.GetEntities())
                entity.isDestroyed = true; 
            
            // The unique accessors return null when no such entity exists, so each one is checked
            // before use.
            if (Contexts.sharedInstance.shell.emptyShellsEntity != null)
                Contexts.sharedInstance.shell.emptyShellsEntity.isDestroyed = true;
            
            if (Contexts.sharedInstance.shell.newShellEntity != null)
                Contexts.sharedInstance.shell.newShellEntity.isDestroyed = true;
        }
    }
