/*
 * Sends each car's Place value to all any-place listeners across the car context. Cars collected
 * when Place is added pass Filter only if they still hold it, and each then yields one call per
 * listener, so 4 changed cars and 2 listeners make 8 calls.
 */
using Entitas;
using System.Collections.Generic;

public sealed class CarAnyPlaceEventSystem : ReactiveSystem<CarEntity> {

    readonly IGroup<CarEntity> _listeners;
    readonly List<CarEntity> _entityBuffer;
    readonly List<ICarAnyPlaceListener> _listenerBuffer;

    public CarAnyPlaceEventSystem(Contexts contexts) : base(contexts.car) {
        _listeners = contexts.car.GetGroup(CarMatcher.CarAnyPlaceListener);
        _entityBuffer = new List<CarEntity>();
        _listenerBuffer = new List<ICarAnyPlaceListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Place.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasPlace;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            // The value is read once per changed car and shared by all its listener calls.
            var component = e.place;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.carAnyPlaceListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyPlace(e, component.value);
                }
            }
        }
    }
}
