/*
 * Forwards each ability entity that gains DroneBullet, with its shotEffect, to every listener held
 * on entities that carry AnyDroneBulletListener. Filter throws out entities that lost the
 * component before Execute ran.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyDroneBulletEventSystem : ReactiveSystem<AbilityEntity> {
    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyDroneBulletListener> _listenerBuffer;

    public AnyDroneBulletEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyDroneBulletListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAnyDroneBulletListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.DroneBullet.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
        // This check is needed because an entity is collected when the component is added, but
        // Execute runs later, and the component may be gone by then.
        return entity.hasDroneBullet;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            var c = e.droneBullet;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Takes a snapshot of the listener list, so a callback that registers or
                // unregisters listeners cannot disturb this loop.
                _listenerBuffer.AddRange(listenerEntity.anyDroneBulletListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyDroneBullet(e, c.shotEffect);
                }
            }
        }
    }
}
