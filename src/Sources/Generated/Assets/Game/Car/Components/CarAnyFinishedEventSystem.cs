/*
 * Announces to every holder of an any-finished listener that some car gained the Finished flag.
 * Filter rechecks the flag, since it may be cleared before Execute, but does not require the
 * finished car to carry a listener; listeners live on entities found through the group.
 */
using Entitas;
using System.Collections.Generic;

public sealed class CarAnyFinishedEventSystem : ReactiveSystem<CarEntity> {

    readonly IGroup<CarEntity> _listeners;
    readonly List<CarEntity> _entityBuffer;
    readonly List<ICarAnyFinishedListener> _listenerBuffer;

    public CarAnyFinishedEventSystem(Contexts contexts) : base(contexts.car) {
        _listeners = contexts.car.GetGroup(CarMatcher.CarAnyFinishedListener);
        _entityBuffer = new List<CarEntity>();
        _listenerBuffer = new List<ICarAnyFinishedListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Finished.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.isFinished;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The listener list is copied per holder so a callback can edit it without
                // breaking the inner loop.
                _listenerBuffer.AddRange(listenerEntity.carAnyFinishedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyFinished(e);
                }
            }
        }
    }
}
