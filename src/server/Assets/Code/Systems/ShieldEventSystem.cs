/*
 * Calls the listeners stored on a car entity when a Shield component is added to it, passing the
 * entity and the component's time. At run time, entities that no longer have Shield or have no
 * listener component are skipped. Listeners are called from a reused copy of the entity's listener
 * list.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ShieldEventSystem : ReactiveSystem<CarEntity> {

    readonly List<IShieldListener> _listenerBuffer;

    public ShieldEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<IShieldListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Shield.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasShield && entity.hasShieldListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            var component = e.shield;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shieldListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnShield(e, component.time);
            }
        }
    }
}
