//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Pushes each added or replaced CarTorque value on a car entity to the listeners stored on that
/// entity, calling them in the order they appear in its listener list.
/// </summary>
public sealed class CarTorqueEventSystem : ReactiveSystem<CarEntity> {

    readonly List<ICarTorqueListener> _listenerBuffer;

    public CarTorqueEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarTorqueListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.CarTorque.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasCarTorque && entity.hasCarTorqueListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        // Each entity's listeners are copied before any are called, which keeps this loop stable
        // if a callback adds or removes listeners on the entity. The component captured here
        // supplies the value passed to every listener.
        foreach (var e in entities) {
            var component = e.carTorque;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carTorqueListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCarTorque(e, component.value);
            }
        }
    }
}
