/*
 * Tells every any-finish-flag listener in the location context when an entity gets the finish
 * flag, passing only the entity. Flagged entities are checked again and then each is reported to
 * each listener of each listener entity.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AnyFinishFlagEventSystem : ReactiveSystem<LocationEntity> {

    readonly IGroup<LocationEntity> _listeners;
    /// <summary>
    /// Buffer reused across runs for fetching the listener entities.
    /// </summary>
    readonly List<LocationEntity> _entityBuffer;
    readonly List<IAnyFinishFlagListener> _listenerBuffer;

    public AnyFinishFlagEventSystem(Contexts contexts) : base(contexts.location) {
        _listeners = contexts.location.GetGroup(LocationMatcher.AnyFinishFlagListener);
        _entityBuffer = new List<LocationEntity>();
        _listenerBuffer = new List<IAnyFinishFlagListener>();
    }

    protected override ICollector<LocationEntity> GetTrigger(IContext<LocationEntity> context) {
        return context.CreateCollector(LocationMatcher.FinishFlag.Added());
    }

    protected override bool Filter(LocationEntity entity) {
        // An entity whose flag was cleared after being collected gets no call.
        return entity.isFinishFlag;
    }

    protected override void Execute(List<LocationEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // A snapshot, so callbacks may add or remove listeners without breaking this loop.
                _listenerBuffer.AddRange(listenerEntity.anyFinishFlagListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyFinishFlag(e);
                }
            }
        }
    }
}
