/// <summary>
/// When a UI entity gains a Parent component, this system calls the parent listeners on that same
/// entity. Each call receives both of the component's fields, value and worldPositionStays. Filter
/// needs both the Parent component and the listener component to be present at run time. The
/// component is read once per entity before the loop. Listeners run from a reused buffer copy, so a
/// callback that changes the listener list does not break iteration.
/// </summary>
public sealed class UiParentEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly System.Collections.Generic.List<IUiParentListener> _listenerBuffer;

    public UiParentEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new System.Collections.Generic.List<IUiParentListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(UiMatcher.Parent));
    }

    protected override bool Filter(UiEntity entity) {
        return entity.hasParent && entity.hasUiParentListener;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            var component = e.parent;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.uiParentListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnParent(e, component.value, component.worldPositionStays);
            }
        }
    }
}
