/*
 * Tells listeners on a car entity that its Active flag was set. Filter rechecks the flag because
 * it may have been cleared again before Execute runs, and requires the entity to carry its own
 * listener component.
 */
using Entitas;
using System.Collections.Generic;

public sealed class CarActiveEventSystem : ReactiveSystem<CarEntity> {

    readonly List<ICarActiveListener> _listenerBuffer;

    public CarActiveEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarActiveListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Active.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.isActive && entity.hasCarActiveListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            // Iterating a copy means callbacks that change the listener list do not break this
            // loop.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carActiveListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnActive(e);
            }
        }
    }
}
