/*
 * Shares each car's slot handler with all any-slot-handler listeners in the car context. The
 * collector reacts to SlotHandler being added, Filter drops cars that lost it again, and Execute
 * hands the same handler to every listener on every holder the group finds, for every collected
 * car.
 */
using Entitas;
using System.Collections.Generic;

public sealed class CarAnySlotHandlerEventSystem : ReactiveSystem<CarEntity> {

    readonly IGroup<CarEntity> _listeners;
    readonly List<CarEntity> _entityBuffer;
    readonly List<ICarAnySlotHandlerListener> _listenerBuffer;

    public CarAnySlotHandlerEventSystem(Contexts contexts) : base(contexts.car) {
        _listeners = contexts.car.GetGroup(CarMatcher.CarAnySlotHandlerListener);
        _entityBuffer = new List<CarEntity>();
        _listenerBuffer = new List<ICarAnySlotHandlerListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.SlotHandler.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasSlotHandler;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            var component = e.slotHandler;
            // The group is re-read into the buffer for each changed car, so a holder added by an
            // earlier callback is included in later iterations.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.carAnySlotHandlerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySlotHandler(e, component.handler);
                }
            }
        }
    }
}
