//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Tells the removal listeners on pursuit entities that the CarsRemaining component is gone. The
/// collector records the removal, and Execute delivers it later.
/// </summary>
public sealed class CarsRemainingRemovedEventSystem : ReactiveSystem<PursuitEntity> {

    readonly List<ICarsRemainingRemovedListener> _listenerBuffer;

    public CarsRemainingRemovedEventSystem(Contexts contexts) : base(contexts.pursuit) {
        _listenerBuffer = new List<ICarsRemainingRemovedListener>();
    }

    protected override ICollector<PursuitEntity> GetTrigger(IContext<PursuitEntity> context) {
        return context.CreateCollector(PursuitMatcher.CarsRemaining.Removed());
    }

    protected override bool Filter(PursuitEntity entity) {
        // For example, if the component is removed and then set to a new value before the system
        // runs, hasCarsRemaining is true and the removal goes unreported.
        return !entity.hasCarsRemaining && entity.hasCarsRemainingRemovedListener;
    }

    protected override void Execute(List<PursuitEntity> entities) {
        foreach (var e in entities) {
            // Copying into the buffer first shields this loop from changes a callback makes to the
            // listener list.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carsRemainingRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCarsRemainingRemoved(e);
            }
        }
    }
}
