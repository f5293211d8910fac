using System.Collections.Generic;
using Entitas;

public sealed class CarEmittersRemovedEventSystem : ReactiveSystem<CarEntity> {

    private readonly List<ICarEmittersRemovedListener> _listenerBuffer;

    public CarEmittersRemovedEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarEmittersRemovedListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.CarEmitters.Removed());
    }

    protected override bool Filter(CarEntity entity) {
        // Entities that regained CarEmitters, or lost their removed-listener component, before
        // Execute are dropped here.
        return !entity.hasCarEmitters && entity.hasCarEmittersRemovedListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carEmittersRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCarEmittersRemoved(e);
            }
        }
    }
}
