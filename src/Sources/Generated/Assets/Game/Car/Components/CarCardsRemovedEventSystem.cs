/*
 * Informs a car's own removal listeners that its CarCards component was removed. Filter rejects
 * cars that regained CarCards before Execute or lack the removal listener component; no value is
 * passed because the component no longer exists.
 */
using Entitas;
using System.Collections.Generic;

public sealed class CarCardsRemovedEventSystem : ReactiveSystem<CarEntity> {

    readonly List<ICarCardsRemovedListener> _listenerBuffer;

    public CarCardsRemovedEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarCardsRemovedListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.CarCards.Removed());
    }

    protected override bool Filter(CarEntity entity) {
        return !entity.hasCarCards && entity.hasCarCardsRemovedListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            // Copying lets callbacks edit the listener list without breaking iteration.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carCardsRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCarCardsRemoved(e);
            }
        }
    }
}
