/*
 * Notifies every any-gems listener when a meta entity gets the gems flag, passing only the entity.
 * Collected entities are filtered again, then each reaches every listener of every listener
 * entity.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AnyGemsEventSystem : ReactiveSystem<MetaEntity> {

    readonly IGroup<MetaEntity> _listeners;
    readonly List<MetaEntity> _entityBuffer;
    /// <summary>
    /// Reused list that holds a copy of one listener entity's listeners at a time.
    /// </summary>
    readonly List<IAnyGemsListener> _listenerBuffer;

    public AnyGemsEventSystem(Contexts contexts) : base(contexts.meta) {
        _listeners = contexts.meta.GetGroup(MetaMatcher.AnyGemsListener);
        _entityBuffer = new List<MetaEntity>();
        _listenerBuffer = new List<IAnyGemsListener>();
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
        return context.CreateCollector(MetaMatcher.Gems.Added());
    }

    protected override bool Filter(MetaEntity entity) {
        // Entities that lost the flag before this run are left out.
        return entity.isGems;
    }

    protected override void Execute(List<MetaEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Working on a copy lets listeners unsubscribe during their callback.
                _listenerBuffer.AddRange(listenerEntity.anyGemsListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyGems(e);
                }
            }
        }
    }
}
