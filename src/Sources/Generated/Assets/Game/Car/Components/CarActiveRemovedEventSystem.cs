/*
 * Tells listeners on a car entity that its Active flag was cleared. Filter skips cars whose flag
 * was set again before Execute runs, and cars without a removal listener component, so only the
 * entity's own listeners are called, once per collected entity.
 */
using Entitas;
using System.Collections.Generic;

public sealed class CarActiveRemovedEventSystem : ReactiveSystem<CarEntity> {

    readonly List<ICarActiveRemovedListener> _listenerBuffer;

    public CarActiveRemovedEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarActiveRemovedListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Active.Removed());
    }

    protected override bool Filter(CarEntity entity) {
        return !entity.isActive && entity.hasCarActiveRemovedListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carActiveRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnActiveRemoved(e);
            }
        }
    }
}
