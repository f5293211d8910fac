/*
 * Signals every AnyCoinsListener listener in the meta context for each meta entity that receives
 * the Coins flag. The flag carries no data, so only the entity goes out.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyCoinsEventSystem : ReactiveSystem<MetaEntity> {
    readonly IGroup<MetaEntity> _listeners;
    readonly List<MetaEntity> _entityBuffer;
    readonly List<IAnyCoinsListener> _listenerBuffer;

    public AnyCoinsEventSystem(Contexts contexts) : base(contexts.meta) {
        _listeners = contexts.meta.GetGroup(MetaMatcher.AnyCoinsListener);
        _entityBuffer = new List<MetaEntity>();
        _listenerBuffer = new List<IAnyCoinsListener>();
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
        return context.CreateCollector(MetaMatcher.Coins.Added());
    }

    protected override bool Filter(MetaEntity entity) {
        // True only if the entity is still flagged Coins when the collected batch is run.
        return entity.isCoins;
    }

    protected override void Execute(List<MetaEntity> entities) {
        foreach (var e in entities) {
            // Each triggering entity gets a fresh list of listener entities from the group.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyCoinsListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyCoins(e);
                }
            }
        }
    }
}
