/// <summary>
/// Holds the Shell entities. The base constructor sizes each entity for 50 component indices,
/// starts creation numbering at 0, and supplies the name tables, a reference-counting factory and
/// an entity factory. Four pairs of accessors treat components 9, 14, 25 and 26 as unique flags,
/// and each pair reads its group through the matching ShellMatcher property.
/// </summary>
public sealed class ShellContext : Entitas.Context<ShellEntity> {

    public ShellContext() : base(
        50,
        0,
        new Entitas.ContextInfo(
            "Shell",
            ShellComponentsLookup.componentNames,
            ShellComponentsLookup.componentTypes
        ),
        (entity) => new Entitas.SafeAERC(entity),
        () => new ShellEntity()
    ) {
    }

    /// <summary>
    /// GetSingleEntity returns null when no entity holds component 9 and throws when more than one
    /// does.
    /// </summary>
    public ShellEntity emptyShellsEntity { get { return GetGroup(ShellMatcher.EmptyShells).GetSingleEntity(); } }

    public bool isEmptyShells {
        get { return emptyShellsEntity != null; }
        set {
            var entity = emptyShellsEntity;
            // Acts only when the requested state differs from the current one: true with no holder
            // creates a flagged entity, false destroys the holder, and repeats do nothing.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isEmptyShells = true;
                } else {
                    // Destroys the whole entity, so any other components on it are lost too.
                    entity.Destroy();
                }
            }
        }
    }

    public ShellEntity newShellEntity { get { return GetGroup(ShellMatcher.NewShell).GetSingleEntity(); } }

    public bool isNewShell {
        get { return newShellEntity != null; }
        set {
            var entity = newShellEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isNewShell = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public ShellEntity selectedEntity { get { return GetGroup(ShellMatcher.Selected).GetSingleEntity(); } }

    public bool isSelected {
        get { return selectedEntity != null; }
        set {
            var entity = selectedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isSelected = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public ShellEntity selectedSnapEntity { get { return GetGroup(ShellMatcher.SelectedSnap).GetSingleEntity(); } }

    public bool isSelectedSnap {
        get { return selectedSnapEntity != null; }
        set {
            var entity = selectedSnapEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isSelectedSnap = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}
