/// <summary>
/// When a UI entity gains a Position component, this system sends the position value to the
/// position listeners on that same entity. Filter requires both the Position component and a
/// position listener component to be present when the system runs. The component is read once per
/// entity, so every listener receives the run-time value. Listeners are iterated from a reused copy
/// of the entity's list.
/// </summary>
public sealed class UiPositionEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly System.Collections.Generic.List<IUiPositionListener> _listenerBuffer;

    public UiPositionEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new System.Collections.Generic.List<IUiPositionListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(UiMatcher.Position));
    }

    protected override bool Filter(UiEntity entity) {
        return entity.hasPosition && entity.hasUiPositionListener;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            var component = e.position;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.uiPositionListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPosition(e, component.value);
            }
        }
    }
}
