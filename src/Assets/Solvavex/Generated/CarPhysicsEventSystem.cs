using System.Collections.Generic;
using Entitas;

public sealed class CarPhysicsEventSystem : ReactiveSystem<CarEntity> {

    private readonly List<ICarPhysicsListener> _listenerBuffer;

    public CarPhysicsEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarPhysicsListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.CarPhysics.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasCarPhysics && entity.hasCarPhysicsListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            var component = e.carPhysics;
            // Clearing first matters because the buffer is a field shared across entities and
            // calls; without it, leftover listeners would be invoked again.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carPhysicsListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCarPhysics(e, component.value);
            }
        }
    }
}
