/// <summary>
/// Two reactive systems on the meta context report the Active flag to per-entity listeners, one
/// when the flag is set and one when it is cleared. Both collect on the change and recheck the flag
/// at execution. An entity toggled on and back off before the systems run therefore gets only the
/// removed callback.
/// </summary>
public sealed class MetaActiveEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    readonly System.Collections.Generic.List<IMetaActiveListener> _listenerBuffer;

    public MetaActiveEventSystem(Contexts contexts) : base(contexts.meta) {
        _listenerBuffer = new System.Collections.Generic.List<IMetaActiveListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Added(MetaMatcher.Active)
        );
    }

    protected override bool Filter(MetaEntity entity) {
        // isActive must still be true when the system runs, and the entity must carry its own
        // listener component.
        return entity.isActive && entity.hasMetaActiveListener;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Listeners are copied per entity so callbacks may change the entity's listener
            // collection during the loop.
            _listenerBuffer.AddRange(e.metaActiveListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnActive(e);
            }
        }
    }
}
public sealed class MetaActiveRemovedEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    readonly System.Collections.Generic.List<IMetaActiveRemovedListener> _listenerBuffer;

    public MetaActiveRemovedEventSystem(Contexts contexts) : base(contexts.meta) {
        _listenerBuffer = new System.Collections.Generic.List<IMetaActiveRemovedListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Removed(MetaMatcher.Active)
        );
    }

    protected override bool Filter(MetaEntity entity) {
        // Requires the flag to still be off, which suppresses the removal report when the flag was
        // set again first.
        return !entity.isActive && entity.hasMetaActiveRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.metaActiveRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnActiveRemoved(e);
            }
        }
    }
}
