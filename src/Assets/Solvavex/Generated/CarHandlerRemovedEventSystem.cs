using System.Collections.Generic;
using Entitas;

public sealed class CarHandlerRemovedEventSystem : ReactiveSystem<CarEntity> {

    private readonly List<ICarHandlerRemovedListener> _listenerBuffer;

    public CarHandlerRemovedEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarHandlerRemovedListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Handler.Removed());
    }

    protected override bool Filter(CarEntity entity) {
        return !entity.hasHandler && entity.hasCarHandlerRemovedListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            // The buffer is cleared for each entity so that one entity's listeners are never
            // called for the next.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carHandlerRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnHandlerRemoved(e);
            }
        }
    }
}
