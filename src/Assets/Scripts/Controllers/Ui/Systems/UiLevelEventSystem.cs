/// <summary>
/// When a UI entity gains a Level component, this system passes its value to the level listeners on
/// that same entity. Filter requires both the Level component and the listener component at run
/// time. The component is read once per entity, so all of its listeners get the value current when
/// the system runs. Listeners are iterated from a cleared, reused buffer copy.
/// </summary>
public sealed class UiLevelEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly System.Collections.Generic.List<IUiLevelListener> _listenerBuffer;

    public UiLevelEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new System.Collections.Generic.List<IUiLevelListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(UiMatcher.Level));
    }

    protected override bool Filter(UiEntity entity) {
        return entity.hasLevel && entity.hasUiLevelListener;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            var component = e.level;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.uiLevelListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLevel(e, component.value);
            }
        }
    }
}
