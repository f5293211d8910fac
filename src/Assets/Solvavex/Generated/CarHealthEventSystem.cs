using System.Collections.Generic;
using Entitas;

public sealed class CarHealthEventSystem : ReactiveSystem<CarEntity> {

    private readonly List<ICarHealthListener> _listenerBuffer;

    public CarHealthEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarHealthListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.CarHealth.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasCarHealth && entity.hasCarHealthListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            var component = e.carHealth;
            _listenerBuffer.Clear();
            // Snapshotting the listeners keeps iteration valid even if a callback registers or
            // unregisters a health listener on this entity.
            _listenerBuffer.AddRange(e.carHealthListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCarHealth(e, component.amount, component.max);
            }
        }
    }
}
