/*
 * Tells all any-slot-handler-removed listeners that some car lost its SlotHandler component.
 * Filter drops cars that got a handler again before Execute, and no value is passed since the
 * component is gone; only the car entity reaches the callback.
 */
using Entitas;
using System.Collections.Generic;

public sealed class CarAnySlotHandlerRemovedEventSystem : ReactiveSystem<CarEntity> {

    readonly IGroup<CarEntity> _listeners;
    readonly List<CarEntity> _entityBuffer;
    readonly List<ICarAnySlotHandlerRemovedListener> _listenerBuffer;

    public CarAnySlotHandlerRemovedEventSystem(Contexts contexts) : base(contexts.car) {
        _listeners = contexts.car.GetGroup(CarMatcher.CarAnySlotHandlerRemovedListener);
        _entityBuffer = new List<CarEntity>();
        _listenerBuffer = new List<ICarAnySlotHandlerRemovedListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.SlotHandler.Removed());
    }

    protected override bool Filter(CarEntity entity) {
        return !entity.hasSlotHandler;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            // Every holder found by the group is notified, including the car that lost the handler
            // if it holds such a listener itself.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.carAnySlotHandlerRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySlotHandlerRemoved(e);
                }
            }
        }
    }
}
