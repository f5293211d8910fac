/// <summary>
/// Passes each ui entity that receives a VfxChestType component, with the component's value, to
/// every listener of every entity in the AnyVfxChestTypeListener group. Filter drops entities that
/// no longer have the component when the system runs.
/// </summary>
public sealed class AnyVfxChestTypeEventSystem : Entitas.ReactiveSystem<UiEntity> {

    readonly Entitas.IGroup<UiEntity> _listeners;
    readonly System.Collections.Generic.List<UiEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyVfxChestTypeListener> _listenerBuffer;

    public AnyVfxChestTypeEventSystem(Contexts contexts) : base(contexts.ui) {
        _listeners = contexts.ui.GetGroup(UiMatcher.AnyVfxChestTypeListener);
        _entityBuffer = new System.Collections.Generic.List<UiEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyVfxChestTypeListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<UiEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<UiEntity>(UiMatcher.VfxChestType));
    }

    protected override bool Filter(UiEntity entity) {
        return entity.hasVfxChestType;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            // Read before the listener loops so the one component instance supplies the value for
            // every call made for this entity.
            var component = e.vfxChestType;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are copied so callbacks can edit the registered list without
                // disturbing this loop.
                _listenerBuffer.AddRange(listenerEntity.anyVfxChestTypeListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyVfxChestType(e, component.value);
                }
            }
        }
    }
}
