using System.Collections.Generic;
using Entitas;

public sealed class CarLevelRemovedEventSystem : ReactiveSystem<CarEntity> {

    private readonly List<ICarLevelRemovedListener> _listenerBuffer;

    public CarLevelRemovedEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarLevelRemovedListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Level.Removed());
    }

    protected override bool Filter(CarEntity entity) {
        // An entity that received Level again before execution is excluded, so no stale removal
        // notice is sent.
        return !entity.hasLevel && entity.hasCarLevelRemovedListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carLevelRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLevelRemoved(e);
            }
        }
    }
}
