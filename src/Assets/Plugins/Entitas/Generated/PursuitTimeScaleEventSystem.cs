/*
 * Passes a pursuit entity's TimeScale value to the listeners attached to that entity whenever the
 * component is added or replaced. The value is read once per entity at execution time.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class PursuitTimeScaleEventSystem : ReactiveSystem<PursuitEntity> {

    readonly List<IPursuitTimeScaleListener> _listenerBuffer;

    public PursuitTimeScaleEventSystem(Contexts contexts) : base(contexts.pursuit) {
        _listenerBuffer = new List<IPursuitTimeScaleListener>();
    }

    protected override ICollector<PursuitEntity> GetTrigger(IContext<PursuitEntity> context) {
        return context.CreateCollector(PursuitMatcher.TimeScale.Added());
    }

    protected override bool Filter(PursuitEntity entity) {
        return entity.hasTimeScale && entity.hasPursuitTimeScaleListener;
    }

    protected override void Execute(List<PursuitEntity> entities) {
        foreach (var e in entities) {
            var component = e.timeScale;
            _listenerBuffer.Clear();
            // Listeners are copied into the buffer so callbacks may change the entity's listener
            // list without breaking this loop.
            _listenerBuffer.AddRange(e.pursuitTimeScaleListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeScale(e, component.value);
            }
        }
    }
}
