using System.Collections.Generic;
using Entitas;

public sealed class CarNameEventSystem : ReactiveSystem<CarEntity> {

    private readonly List<ICarNameListener> _listenerBuffer;

    public CarNameEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarNameListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Name.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasName && entity.hasCarNameListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            // The component is read here rather than at collection time, so if Name was replaced
            // in between, listeners get the newer value.
            var component = e.name;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carNameListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnName(e, component.value);
            }
        }
    }
}
