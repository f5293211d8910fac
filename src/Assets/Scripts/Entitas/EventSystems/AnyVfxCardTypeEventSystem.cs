/// <summary>
/// Broadcasts each ui entity that receives a VfxCardType component, together with its value, to
/// every listener on the entities of the AnyVfxCardTypeListener group. Added events are collected
/// between runs, Filter confirms the component is still present, and Execute delivers one call per
/// changed entity per listener.
/// </summary>
public sealed class AnyVfxCardTypeEventSystem : Entitas.ReactiveSystem<UiEntity> {

    readonly Entitas.IGroup<UiEntity> _listeners;
    readonly System.Collections.Generic.List<UiEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyVfxCardTypeListener> _listenerBuffer;

    public AnyVfxCardTypeEventSystem(Contexts contexts) : base(contexts.ui) {
        _listeners = contexts.ui.GetGroup(UiMatcher.AnyVfxCardTypeListener);
        _entityBuffer = new System.Collections.Generic.List<UiEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyVfxCardTypeListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<UiEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<UiEntity>(UiMatcher.VfxCardType));
    }

    protected override bool Filter(UiEntity entity) {
        return entity.hasVfxCardType;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            var component = e.vfxCardType;
            // For example, one changed entity and two listener entities holding two and one
            // listeners give three OnAnyVfxCardType calls.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyVfxCardTypeListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyVfxCardType(e, component.value);
                }
            }
        }
    }
}
