using System.Collections.Generic;
using Entitas;

public sealed class CarHealedEventSystem : ReactiveSystem<CarEntity> {

    private readonly List<ICarHealedListener> _listenerBuffer;

    public CarHealedEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarHealedListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.CarHealed.Added());
    }

    protected override bool Filter(CarEntity entity) {
        // Skips entities that lost CarHealed again before Execute ran, and entities that have no
        // healed-listener component, so Execute can read both directly.
        return entity.hasCarHealed && entity.hasCarHealedListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            var component = e.carHealed;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carHealedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCarHealed(e, component.value);
            }
        }
    }
}
