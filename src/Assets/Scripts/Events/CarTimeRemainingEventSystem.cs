//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Forwards each newly added or replaced TimeRemaining value on a car entity to the listeners that
/// entity carries. Each listener gets one callback with the entity and the value.
/// </summary>
public sealed class CarTimeRemainingEventSystem : ReactiveSystem<CarEntity> {

    readonly List<ICarTimeRemainingListener> _listenerBuffer;

    public CarTimeRemainingEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarTimeRemainingListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.TimeRemaining.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasTimeRemaining && entity.hasCarTimeRemainingListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        // The collector holds each entity once, so a value replaced three times before Execute
        // yields only one call per listener. That call carries the latest value, which is read
        // here from the component as it stands at Execute time.
        foreach (var e in entities) {
            var component = e.timeRemaining;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carTimeRemainingListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeRemaining(e, component.value);
            }
        }
    }
}
