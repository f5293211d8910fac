/*
 * At initialization, creates one Shell-context entity for each saved shell, in storage order. It
 * also creates the unique empty-shells entity and the unique new-shell entity. Every entity
 * created here gets its hangar asset and is flagged for a pooled view.
 */
using System.Collections.Generic;
using Entitas;


    public sealed class InitScrollShellsSystem : IInitializeSystem
    {
        readonly ShellContext shellContext;

        public InitScrollShellsSystem(Contexts contexts, Services services)
        {
            shellContext = contexts.shell;
        }

        public void Initialize()
        {
            List<Shell> shells = Data.Shells.Storage.SavedShells;
            for (int i = 0; i < shells.Count; i++)
            {
                Shell shell = shells[i];
                ShellEntity entity = shellContext.CreateEntity();
                entity.AddShell(shell);
                entity.AddLevel(shell.level);
                entity.isNew = shell.IsNew;
                entity.AddAsset(Data.Assets.screens[ScreenType.Hangar].elements[ScreenElementType.Shell]);
                entity.isPoolView = true;
                // The index equals the shell's position in SavedShells. The Filter systems later
                // use it both for sibling order and for IsRedundant lookups.
                entity.AddScrollIndex(i);
            }

            ShellEntity emptyShellsEntity = shellContext.CreateEntity();
            emptyShellsEntity.isEmptyShells = true;
            // Starts with the storage's current free count; the Filter systems replace it when
            // shells change.
            emptyShellsEntity.AddEmptyShellsCount(Data.Shells.Storage.FreeShellsCount);
            emptyShellsEntity.AddAsset(Data.Assets.screens[ScreenType.Hangar].elements[ScreenElementType.EmptyShells]);
            emptyShellsEntity.isPoolView = true;

            ShellEntity newShellEntity = shellContext.CreateEntity();
            newShellEntity.isNewShell = true;
            // The new-shell price is a fixed 30, set only here.
            newShellEntity.AddNewShellPrice(30);
            newShellEntity.AddAsset(Data.Assets.screens[ScreenType.Hangar].elements[ScreenElementType.AddShell]);
            newShellEntity.isPoolView = true;
        }
    }
