/// <summary>
/// Announces to every any-listener each meta entity flagged StartOpenChest. The flag carries no
/// data, so listeners get only the entity. Filter rechecks the flag, and each entity that passes
/// reaches every listener on every listener entity.
/// </summary>
public sealed class AnyStartOpenChestEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    readonly Entitas.IGroup<MetaEntity> _listeners;
    readonly System.Collections.Generic.List<MetaEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyStartOpenChestListener> _listenerBuffer;

    public AnyStartOpenChestEventSystem(Contexts contexts) : base(contexts.meta) {
        _listeners = contexts.meta.GetGroup(MetaMatcher.AnyStartOpenChestListener);
        _entityBuffer = new System.Collections.Generic.List<MetaEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyStartOpenChestListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<MetaEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<MetaEntity>(MetaMatcher.StartOpenChest));
    }

    protected override bool Filter(MetaEntity entity) {
        // If the flag is cleared again before the run, the entity is not reported.
        return entity.isStartOpenChest;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // The copy lets a callback unsubscribe itself or others without breaking the inner
                // loop.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyStartOpenChestListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyStartOpenChest(e);
                }
            }
        }
    }
}
