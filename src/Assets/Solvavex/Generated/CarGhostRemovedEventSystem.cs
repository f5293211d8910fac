using System.Collections.Generic;
using Entitas;

public sealed class CarGhostRemovedEventSystem : ReactiveSystem<CarEntity> {

    private readonly List<ICarGhostRemovedListener> _listenerBuffer;

    public CarGhostRemovedEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarGhostRemovedListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Ghost.Removed());
    }

    protected override bool Filter(CarEntity entity) {
        // Requires Ghost to still be absent, so an entity that got Ghost back before this system
        // ran gets no removal callback.
        return !entity.hasGhost && entity.hasCarGhostRemovedListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carGhostRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnGhostRemoved(e);
            }
        }
    }
}
