/*
 * Tells a pursuit entity's own listeners that its TimeRemaining component was removed, passing
 * only the entity.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class PursuitTimeRemainingRemovedEventSystem : ReactiveSystem<PursuitEntity> {

    readonly List<IPursuitTimeRemainingRemovedListener> _listenerBuffer;

    public PursuitTimeRemainingRemovedEventSystem(Contexts contexts) : base(contexts.pursuit) {
        _listenerBuffer = new List<IPursuitTimeRemainingRemovedListener>();
    }

    protected override ICollector<PursuitEntity> GetTrigger(IContext<PursuitEntity> context) {
        return context.CreateCollector(PursuitMatcher.TimeRemaining.Removed());
    }

    protected override bool Filter(PursuitEntity entity) {
        // If the component was added back before this ran, the entity is skipped, so listeners
        // only hear of removals that still hold.
        return !entity.hasTimeRemaining && entity.hasPursuitTimeRemainingRemovedListener;
    }

    protected override void Execute(List<PursuitEntity> entities) {
        foreach (var e in entities) {
            // Cleared first so the previous entity's listeners aren't called for this one.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.pursuitTimeRemainingRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeRemainingRemoved(e);
            }
        }
    }
}
