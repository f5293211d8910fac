/// <summary>
/// When a UI entity gains a PointTarget component, this system passes the target value to the
/// point-target listeners on that same entity. Filter requires both the PointTarget component and
/// the listener component to still exist when the system runs. The value is read once per entity at
/// run time and shared by all its listeners. Listeners are copied into a reused buffer before the
/// OnPointTarget calls.
/// </summary>
public sealed class UiPointTargetEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly System.Collections.Generic.List<IUiPointTargetListener> _listenerBuffer;

    public UiPointTargetEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new System.Collections.Generic.List<IUiPointTargetListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(UiMatcher.PointTarget));
    }

    protected override bool Filter(UiEntity entity) {
        return entity.hasPointTarget && entity.hasUiPointTargetListener;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            var component = e.pointTarget;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.uiPointTargetListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPointTarget(e, component.value);
            }
        }
    }
}
