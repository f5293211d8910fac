//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Notifies a car entity's removal listeners once its TimeScale component has been removed, and
/// each call receives only the entity.
/// </summary>
public sealed class CarTimeScaleRemovedEventSystem : ReactiveSystem<CarEntity> {

    readonly List<ICarTimeScaleRemovedListener> _listenerBuffer;

    public CarTimeScaleRemovedEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarTimeScaleRemovedListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.TimeScale.Removed());
    }

    protected override bool Filter(CarEntity entity) {
        // An entity that had the component re-added in the meantime is skipped. An entity with no
        // removal-listener component is skipped as well, even though it was collected.
        return !entity.hasTimeScale && entity.hasCarTimeScaleRemovedListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        // An empty listener list simply makes the inner loop run zero times.
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carTimeScaleRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeScaleRemoved(e);
            }
        }
    }
}
