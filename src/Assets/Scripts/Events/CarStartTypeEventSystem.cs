//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Notifies the listeners registered on a car entity whenever its CarStartType component is added
/// or replaced, passing the entity and the component's current value. Entitas collects the changed
/// entities, Filter drops those that lost the component or have no listener, and Execute then calls
/// each listener.
/// </summary>
public sealed class CarStartTypeEventSystem : ReactiveSystem<CarEntity> {

    readonly List<ICarStartTypeListener> _listenerBuffer;

    public CarStartTypeEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarStartTypeListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.CarStartType.Added());
    }

    /// <summary>
    /// An entity collected on add may lose the component before Execute runs. Such an entity is
    /// skipped here, so no listener is handed a value that is no longer there.
    /// </summary>
    protected override bool Filter(CarEntity entity) {
        return entity.hasCarStartType && entity.hasCarStartTypeListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            var component = e.carStartType;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carStartTypeListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCarStartType(e, component.value);
            }
        }
    }
}
