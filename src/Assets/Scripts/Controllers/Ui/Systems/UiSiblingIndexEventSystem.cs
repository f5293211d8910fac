/// <summary>
/// When a UI entity gains a SiblingIndex component, this system passes the index value to the
/// sibling-index listeners on that same entity. Filter requires both the SiblingIndex component and
/// the listener component to still be present when the system runs. The value is read once per
/// entity at run time, so every listener sees the same index. Listeners are copied into a cleared,
/// reused buffer before OnSiblingIndex is called.
/// </summary>
public sealed class UiSiblingIndexEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly System.Collections.Generic.List<IUiSiblingIndexListener> _listenerBuffer;

    public UiSiblingIndexEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new System.Collections.Generic.List<IUiSiblingIndexListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(UiMatcher.SiblingIndex));
    }

    protected override bool Filter(UiEntity entity) {
        return entity.hasSiblingIndex && entity.hasUiSiblingIndexListener;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            var component = e.siblingIndex;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.uiSiblingIndexListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSiblingIndex(e, component.value);
            }
        }
    }
}
