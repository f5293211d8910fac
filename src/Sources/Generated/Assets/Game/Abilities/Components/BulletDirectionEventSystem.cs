/*
 * Pushes an ability entity's BulletDirection to the listeners attached to that same entity.
 * Entities collected when the component is added pass Filter only if they still hold it and a
 * listener component, then each listener receives the direction.
 */
using Entitas;
using System.Collections.Generic;

public sealed class BulletDirectionEventSystem : ReactiveSystem<AbilityEntity> {

    readonly List<IBulletDirectionListener> _listenerBuffer;

    public BulletDirectionEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new List<IBulletDirectionListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.BulletDirection.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
        return entity.hasBulletDirection && entity.hasBulletDirectionListener;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            // The collector holds each entity once and the value is read here at Execute, so
            // several changes before this runs reach listeners as the latest direction only.
            var component = e.bulletDirection;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.bulletDirectionListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnBulletDirection(e, component.direction);
            }
        }
    }
}
