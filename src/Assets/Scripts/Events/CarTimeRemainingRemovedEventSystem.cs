//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Reports removal of the TimeRemaining component from car entities to their removal listeners,
/// passing only the entity because no value remains to send. The removal is collected when it
/// happens and dispatched when the system executes.
/// </summary>
public sealed class CarTimeRemainingRemovedEventSystem : ReactiveSystem<CarEntity> {

    readonly List<ICarTimeRemainingRemovedListener> _listenerBuffer;

    public CarTimeRemainingRemovedEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarTimeRemainingRemovedListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.TimeRemaining.Removed());
    }

    protected override bool Filter(CarEntity entity) {
        return !entity.hasTimeRemaining && entity.hasCarTimeRemainingRemovedListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        // Listeners are copied into the reused buffer first. A listener that changes the entity's
        // removal-listener list during its callback therefore does not alter the list this loop
        // walks.
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carTimeRemainingRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeRemainingRemoved(e);
            }
        }
    }
}
