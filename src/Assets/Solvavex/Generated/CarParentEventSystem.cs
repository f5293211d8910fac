using System.Collections.Generic;
using Entitas;

public sealed class CarParentEventSystem : ReactiveSystem<CarEntity> {

    private readonly List<ICarParentListener> _listenerBuffer;

    public CarParentEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarParentListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Parent.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasParent && entity.hasCarParentListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            var component = e.parent;
            _listenerBuffer.Clear();
            // The buffer holds a copy of the listener collection, so callbacks may change this
            // entity's parent listeners without breaking the loop.
            _listenerBuffer.AddRange(e.carParentListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnParent(e, component.value, component.worldPositionStays);
            }
        }
    }
}
