using System.Collections.Generic;
using Entitas;

public sealed class CarGhostEventSystem : ReactiveSystem<CarEntity> {

    private readonly List<ICarGhostListener> _listenerBuffer;

    public CarGhostEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarGhostListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Ghost.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasGhost && entity.hasCarGhostListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            // The component is read at Execute time, so listeners see the current info, not
            // necessarily the value present when the entity was collected.
            var component = e.ghost;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carGhostListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnGhost(e, component.info);
            }
        }
    }
}
