/*
 * Tells every listener held on AnyDroneBulletHitListener entities about each ability entity
 * flagged DroneBulletHit. The flag carries no data, so only the entity is passed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyDroneBulletHitEventSystem : ReactiveSystem<AbilityEntity> {
    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyDroneBulletHitListener> _listenerBuffer;

    public AnyDroneBulletHitEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyDroneBulletHitListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAnyDroneBulletHitListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.DroneBulletHit.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
        // Drops entities whose flag was cleared after they were collected and before this system
        // ran.
        return entity.isDroneBulletHit;
    }

    /// <summary>
    /// Calls go per hit entity, then per listener entity. For example, 2 hits and 3 listener
    /// entities with one listener each give 6 calls.
    /// </summary>
    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyDroneBulletHitListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyDroneBulletHit(e);
                }
            }
        }
    }
}
