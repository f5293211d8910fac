using System.Collections.Generic;
using Entitas;

public sealed class CarImpulseEventSystem : ReactiveSystem<CarEntity> {

    private readonly List<ICarImpulseListener> _listenerBuffer;

    public CarImpulseEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarImpulseListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.CarImpulse.Added());
    }

    protected override bool Filter(CarEntity entity) {
        // Execute reads carImpulse and carImpulseListener without its own checks, so entities
        // lacking either must be filtered out here.
        return entity.hasCarImpulse && entity.hasCarImpulseListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            var component = e.carImpulse;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carImpulseListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCarImpulse(e, component.value);
            }
        }
    }
}
