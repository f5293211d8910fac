/*
 * Reacts to car entities gaining CarType, sending each entity with its type value to every
 * listener on every AnyCarTypeListener entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyCarTypeEventSystem : ReactiveSystem<CarEntity> {

    readonly IGroup<CarEntity> _listeners;
    readonly List<CarEntity> _entityBuffer;
    readonly List<IAnyCarTypeListener> _listenerBuffer;

    public AnyCarTypeEventSystem(Contexts contexts) : base(contexts.car) {
        _listeners = contexts.car.GetGroup(CarMatcher.AnyCarTypeListener);
		_entityBuffer = new List<CarEntity>();
		_listenerBuffer = new List<IAnyCarTypeListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.CarType.Added());
    }

    protected override bool Filter(CarEntity entity) {
		// Entities whose CarType was removed before execute are skipped, so component.value is
		// never read from a missing component.
		return entity.hasCarType;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            var component = e.carType;
            foreach (var g in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				// Copying guards the loop against callbacks that change g's listener list.
				_listenerBuffer.AddRange(g.anyCarTypeListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyCarType(e, component.value);
				}
            }
        }
    }
}
