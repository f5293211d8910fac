/// <summary>
/// When a UI entity gains a TimeRemaining component, this system sends its value to the
/// time-remaining listeners on that same entity. Filter requires both the TimeRemaining component
/// and the listener component to be present at run time. The component is read once per entity when
/// the system runs, not when it was added, so listeners get the current value. Listeners are
/// iterated from a reused buffer copy.
/// </summary>
public sealed class UiTimeRemainingEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly System.Collections.Generic.List<IUiTimeRemainingListener> _listenerBuffer;

    public UiTimeRemainingEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new System.Collections.Generic.List<IUiTimeRemainingListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(UiMatcher.TimeRemaining));
    }

    protected override bool Filter(UiEntity entity) {
        return entity.hasTimeRemaining && entity.hasUiTimeRemainingListener;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            var component = e.timeRemaining;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.uiTimeRemainingListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeRemaining(e, component.value);
            }
        }
    }
}
