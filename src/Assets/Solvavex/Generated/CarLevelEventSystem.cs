using System.Collections.Generic;
using Entitas;

public sealed class CarLevelEventSystem : ReactiveSystem<CarEntity> {

    private readonly List<ICarLevelListener> _listenerBuffer;

    public CarLevelEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarLevelListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Level.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasLevel && entity.hasCarLevelListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            var component = e.level;
            _listenerBuffer.Clear();
            // Copying into the buffer before the loop means a listener that removes itself during
            // OnLevel does not disturb iteration over the rest.
            _listenerBuffer.AddRange(e.carLevelListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLevel(e, component.value);
            }
        }
    }
}
