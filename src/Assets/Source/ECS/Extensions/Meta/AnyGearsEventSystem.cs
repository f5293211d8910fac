/*
 * Reports each meta entity that gets the gears flag to all listeners on any-gears listener
 * entities, passing just the entity. Entities collected on the flag being set are checked again
 * before any call.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AnyGearsEventSystem : ReactiveSystem<MetaEntity> {

    readonly IGroup<MetaEntity> _listeners;
    readonly List<MetaEntity> _entityBuffer;
    readonly List<IAnyGearsListener> _listenerBuffer;

    public AnyGearsEventSystem(Contexts contexts) : base(contexts.meta) {
        _listeners = contexts.meta.GetGroup(MetaMatcher.AnyGearsListener);
        _entityBuffer = new List<MetaEntity>();
        _listenerBuffer = new List<IAnyGearsListener>();
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
        return context.CreateCollector(MetaMatcher.Gears.Added());
    }

    protected override bool Filter(MetaEntity entity) {
        // The flag may have been cleared since collection; such entities are skipped.
        return entity.isGears;
    }

    protected override void Execute(List<MetaEntity> entities) {
        foreach (var e in entities) {
            // Listener entities are refetched for each flagged entity, so changes from earlier
            // callbacks are seen.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copied so a callback editing the list is harmless here.
                _listenerBuffer.AddRange(listenerEntity.anyGearsListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyGears(e);
                }
            }
        }
    }
}
