/*
 * Notifies the listeners stored on an emitter entity whenever its position is added or replaced,
 * passing the entity and the position value. Filter skips entities that have no listener
 * component.
 */
using System.Collections.Generic;
using Entitas;

public sealed class EmitterPositionEventSystem : ReactiveSystem<EmitterEntity> {
    readonly List<IEmitterPositionListener> _listenerBuffer;

    public EmitterPositionEventSystem(Contexts contexts) : base(contexts.emitter) {
        _listenerBuffer = new List<IEmitterPositionListener>();
    }

    protected override ICollector<EmitterEntity> GetTrigger(IContext<EmitterEntity> context) {
        return context.CreateCollector(EmitterMatcher.Position.Added());
    }

    protected override bool Filter(EmitterEntity entity) {
        return entity.hasPosition && entity.hasEmitterPositionListener;
    }

    protected override void Execute(List<EmitterEntity> entities) {
        foreach (var e in entities) {
            var component = e.position;
            _listenerBuffer.Clear();
            // Iterates a copy so that listeners which unsubscribe during OnPosition don't change
            // the list being looped over.
            _listenerBuffer.AddRange(e.emitterPositionListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPosition(e, component.value);
            }
        }
    }
}
