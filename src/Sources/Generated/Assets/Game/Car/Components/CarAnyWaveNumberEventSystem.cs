/*
 * Broadcasts each car's WaveNumber value to all any-wave-number listeners in the car context. One
 * call is made per pair of collected car and listener; if no entity holds a listener, the group is
 * empty and Execute makes no calls.
 */
using Entitas;
using System.Collections.Generic;

public sealed class CarAnyWaveNumberEventSystem : ReactiveSystem<CarEntity> {

    readonly IGroup<CarEntity> _listeners;
    readonly List<CarEntity> _entityBuffer;
    readonly List<ICarAnyWaveNumberListener> _listenerBuffer;

    public CarAnyWaveNumberEventSystem(Contexts contexts) : base(contexts.car) {
        _listeners = contexts.car.GetGroup(CarMatcher.CarAnyWaveNumberListener);
        _entityBuffer = new List<CarEntity>();
        _listenerBuffer = new List<ICarAnyWaveNumberListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.WaveNumber.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasWaveNumber;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            // Read at Execute time, so a car changed twice before this runs reports only its
            // latest wave number, as the collector holds it once.
            var component = e.waveNumber;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.carAnyWaveNumberListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyWaveNumber(e, component.value);
                }
            }
        }
    }
}
