//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Calls every TimeScale listener on a car entity with the entity and the component's value after
/// that component is added or replaced. Trigger, Filter and Execute follow the usual Entitas
/// reactive order: collect the change, recheck the entity, then dispatch.
/// </summary>
public sealed class CarTimeScaleEventSystem : ReactiveSystem<CarEntity> {

    /// <summary>
    /// One list is created once and cleared for each entity to hold a snapshot of the listeners, so
    /// Execute allocates no new list per call.
    /// </summary>
    readonly List<ICarTimeScaleListener> _listenerBuffer;

    public CarTimeScaleEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarTimeScaleListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.TimeScale.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasTimeScale && entity.hasCarTimeScaleListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            var component = e.timeScale;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carTimeScaleListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeScale(e, component.value);
            }
        }
    }
}
