using System.Collections.Generic;
using Entitas;

public sealed class CarSortingOrderEventSystem : ReactiveSystem<CarEntity> {

    private readonly List<ICarSortingOrderListener> _listenerBuffer;

    public CarSortingOrderEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarSortingOrderListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.CarSortingOrder.Added());
    }

    protected override bool Filter(CarEntity entity) {
        // Entities that were collected but have since lost CarSortingOrder or their listener
        // component are skipped, so Execute can read both without checks.
        return entity.hasCarSortingOrder && entity.hasCarSortingOrderListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            var component = e.carSortingOrder;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carSortingOrderListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCarSortingOrder(e, component.value);
            }
        }
    }
}
