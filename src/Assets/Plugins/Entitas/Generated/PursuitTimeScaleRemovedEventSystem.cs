/*
 * Notifies listeners on a pursuit entity after its TimeScale component is removed, with the entity
 * as the only argument.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class PursuitTimeScaleRemovedEventSystem : ReactiveSystem<PursuitEntity> {

    readonly List<IPursuitTimeScaleRemovedListener> _listenerBuffer;

    public PursuitTimeScaleRemovedEventSystem(Contexts contexts) : base(contexts.pursuit) {
        _listenerBuffer = new List<IPursuitTimeScaleRemovedListener>();
    }

    protected override ICollector<PursuitEntity> GetTrigger(IContext<PursuitEntity> context) {
        return context.CreateCollector(PursuitMatcher.TimeScale.Removed());
    }

    protected override bool Filter(PursuitEntity entity) {
        // The negation guards against a re-added component: only entities still without TimeScale
        // and with a removed-listener component get calls.
        return !entity.hasTimeScale && entity.hasPursuitTimeScaleRemovedListener;
    }

    protected override void Execute(List<PursuitEntity> entities) {
        foreach (var e in entities) {
            // Reused buffer, emptied for each entity.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.pursuitTimeScaleRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeScaleRemoved(e);
            }
        }
    }
}
