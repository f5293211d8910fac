/*
 * Delivers a car's CarCards value to the listeners attached to that same car when the component is
 * added. Filter requires both the component and the car's own listener component, so cars without
 * listeners are skipped.
 */
using Entitas;
using System.Collections.Generic;

public sealed class CarCardsEventSystem : ReactiveSystem<CarEntity> {

    readonly List<ICarCardsListener> _listenerBuffer;

    public CarCardsEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarCardsListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.CarCards.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasCarCards && entity.hasCarCardsListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            // Read after collection, so listeners see the value current when Execute runs.
            var component = e.carCards;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carCardsListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCarCards(e, component.value);
            }
        }
    }
}
