/// <summary>
/// When a UI entity gains the Hit flag, this system calls the hit listeners stored on that same
/// entity. Filter requires the flag to still be set when the system runs and a hit listener
/// component to be present, so unheard entities are dropped. The listener list is copied into a
/// reused buffer before OnHit is called on each listener.
/// </summary>
public sealed class UiHitEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly System.Collections.Generic.List<IUiHitListener> _listenerBuffer;

    public UiHitEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new System.Collections.Generic.List<IUiHitListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(UiMatcher.Hit));
    }

    protected override bool Filter(UiEntity entity) {
        return entity.isHit && entity.hasUiHitListener;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.uiHitListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnHit(e);
            }
        }
    }
}
