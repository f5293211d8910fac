/*
 * Notifies an emitter entity's own shake listeners when an emitter shake component is added,
 * handing each listener the entity and the shake duration. Filter re-checks both components
 * because either may be gone by the time Execute runs.
 */
using System.Collections.Generic;
using Entitas;

public sealed class EmitterShakeEventSystem : ReactiveSystem<EmitterEntity> {
    readonly List<IEmitterShakeListener> _listenerBuffer;

    public EmitterShakeEventSystem(Contexts contexts) : base(contexts.emitter) {
        _listenerBuffer = new List<IEmitterShakeListener>();
    }

    protected override ICollector<EmitterEntity> GetTrigger(IContext<EmitterEntity> context) {
        return context.CreateCollector(EmitterMatcher.EmitterShake.Added());
    }

    protected override bool Filter(EmitterEntity entity) {
        return entity.hasEmitterShake && entity.hasEmitterShakeListener;
    }

    protected override void Execute(List<EmitterEntity> entities) {
        foreach (var e in entities) {
            var component = e.emitterShake;
            // The buffer is cleared for each entity, so listeners from a previous entity never
            // receive this entity's event.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.emitterShakeListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnEmitterShake(e, component.duration);
            }
        }
    }
}
