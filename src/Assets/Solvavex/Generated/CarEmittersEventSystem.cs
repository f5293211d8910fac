/*
 * Notifies a car entity's emitters listeners whenever the CarEmitters component is added, passing
 * the entity and the component's value. The reactive trigger collects the entities, and Execute
 * delivers the calls.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CarEmittersEventSystem : ReactiveSystem<CarEntity> {

    private readonly List<ICarEmittersListener> _listenerBuffer;

    public CarEmittersEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarEmittersListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.CarEmitters.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasCarEmitters && entity.hasCarEmittersListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            var component = e.carEmitters;
            _listenerBuffer.Clear();
            // Listeners are copied into the reused buffer first. A callback can then add or remove
            // listeners on this entity without changing the list being iterated.
            _listenerBuffer.AddRange(e.carEmittersListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCarEmitters(e, component.value);
            }
        }
    }
}
