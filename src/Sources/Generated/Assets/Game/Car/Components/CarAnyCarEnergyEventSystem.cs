/*
 * Broadcasts each car's CarEnergy amount to every car entity that holds an any-energy listener,
 * not just to the changed car. The group tracks listener holders across the whole car context, and
 * Execute pairs each collected car with each listener, so 2 changed cars and 3 listeners spread
 * over the holders give 6 calls.
 */
using Entitas;
using System.Collections.Generic;

public sealed class CarAnyCarEnergyEventSystem : ReactiveSystem<CarEntity> {

    readonly IGroup<CarEntity> _listeners;
    readonly List<CarEntity> _entityBuffer;
    readonly List<ICarAnyCarEnergyListener> _listenerBuffer;

    public CarAnyCarEnergyEventSystem(Contexts contexts) : base(contexts.car) {
        _listeners = contexts.car.GetGroup(CarMatcher.CarAnyCarEnergyListener);
        _entityBuffer = new List<CarEntity>();
        _listenerBuffer = new List<ICarAnyCarEnergyListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.CarEnergy.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasCarEnergy;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            var component = e.carEnergy;
            // GetEntities fills the reused buffer with a snapshot of the group, so holders added
            // or removed during callbacks do not change this pass.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.carAnyCarEnergyListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyCarEnergy(e, component.amount);
                }
            }
        }
    }
}
