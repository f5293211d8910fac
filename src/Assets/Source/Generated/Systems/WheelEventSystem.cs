/*
 * Passes the type of a Wheel component added to an ability entity to the listeners stored on that
 * entity. Filter first confirms that both components are still present.
 */
using System.Collections.Generic;
using Entitas;

public sealed class WheelEventSystem : ReactiveSystem<AbilityEntity> {

    readonly List<IWheelListener> _listenerBuffer;

    public WheelEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new List<IWheelListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.Wheel.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
        return entity.hasWheel && entity.hasWheelListener;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            var component = e.wheel;
            // The listeners are copied into the reused buffer first, so one that unsubscribes
            // inside OnWheel does not disturb this loop.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.wheelListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnWheel(e, component.type);
            }
        }
    }
}
