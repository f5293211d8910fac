/*
 * Sends a pursuit entity's TimeRemaining value to the listeners attached to that entity when the
 * component is added or replaced, following the same pattern as the proposal-context system but
 * for pursuit entities.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class PursuitTimeRemainingEventSystem : ReactiveSystem<PursuitEntity> {

    readonly List<IPursuitTimeRemainingListener> _listenerBuffer;

    public PursuitTimeRemainingEventSystem(Contexts contexts) : base(contexts.pursuit) {
        _listenerBuffer = new List<IPursuitTimeRemainingListener>();
    }

    protected override ICollector<PursuitEntity> GetTrigger(IContext<PursuitEntity> context) {
        return context.CreateCollector(PursuitMatcher.TimeRemaining.Added());
    }

    protected override bool Filter(PursuitEntity entity) {
        // Entities lacking either component at execution time produce no calls, even though they
        // were collected.
        return entity.hasTimeRemaining && entity.hasPursuitTimeRemainingListener;
    }

    protected override void Execute(List<PursuitEntity> entities) {
        foreach (var e in entities) {
            var component = e.timeRemaining;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.pursuitTimeRemainingListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeRemaining(e, component.value);
            }
        }
    }
}
