/*
 * Passes each car's UiHandler handler to every any-ui-handler listener in the car context when the
 * component is added. Filter requires only that the changed car still holds UiHandler; listeners
 * are looked up through the group, so the changed car needs no listener of its own.
 */
using Entitas;
using System.Collections.Generic;

public sealed class CarAnyUiHandlerEventSystem : ReactiveSystem<CarEntity> {

    readonly IGroup<CarEntity> _listeners;
    readonly List<CarEntity> _entityBuffer;
    readonly List<ICarAnyUiHandlerListener> _listenerBuffer;

    public CarAnyUiHandlerEventSystem(Contexts contexts) : base(contexts.car) {
        _listeners = contexts.car.GetGroup(CarMatcher.CarAnyUiHandlerListener);
        _entityBuffer = new List<CarEntity>();
        _listenerBuffer = new List<ICarAnyUiHandlerListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.UiHandler.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasUiHandler;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            var component = e.uiHandler;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // Clearing before AddRange keeps the previous holder's listeners out of this
                // holder's callbacks.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.carAnyUiHandlerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyUiHandler(e, component.handler);
                }
            }
        }
    }
}
