using System.Collections.Generic;
using Entitas;

public sealed class CarPositionEventSystem : ReactiveSystem<CarEntity> {

    private readonly List<ICarPositionListener> _listenerBuffer;

    public CarPositionEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarPositionListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Position.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasPosition && entity.hasCarPositionListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            var component = e.position;
            _listenerBuffer.Clear();
            // Listeners are called one entity at a time, in the order the listener component's
            // collection yields them.
            _listenerBuffer.AddRange(e.carPositionListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPosition(e, component.value);
            }
        }
    }
}
