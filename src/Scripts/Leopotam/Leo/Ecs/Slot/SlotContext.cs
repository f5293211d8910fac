/// <summary>
/// Holds Slot entities with 21 component slots and the names and types from SlotComponentsLookup,
/// and treats the single entity holding Selected as a context-wide flag.
/// </summary>
public sealed class SlotContext : Entitas.Context<SlotEntity> {
    public SlotContext()
        : base(21, 0, new Entitas.ContextInfo(
                    "Slot",
                    SlotComponentsLookup.componentNames,
                    SlotComponentsLookup.componentTypes),
                (Entitas.IEntity entity) => new Entitas.SafeAERC(entity),
                () => new SlotEntity()) {
    }

    public SlotEntity selectedEntity { get { return GetGroup(SlotMatcher.Selected).GetSingleEntity(); } }

    public bool isSelected {
        get { return selectedEntity != null; }
        set {
            var entity = selectedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isSelected = true;
                } else {
                    // Clearing the flag destroys the whole selected entity, not only its Selected
                    // component.
                    entity.Destroy();
                }
            }
        }
    }
}
