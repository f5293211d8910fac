/*
 * Sends the time value of each newly added DroneDuration to all listeners registered through
 * AnyDroneDurationListener components in the ability context.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyDroneDurationEventSystem : ReactiveSystem<AbilityEntity> {
    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyDroneDurationListener> _listenerBuffer;

    public AnyDroneDurationEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyDroneDurationListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAnyDroneDurationListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        // Collects an entity when DroneDuration is added to it. Removal is handled by the separate
        // AnyDroneDurationRemovedEventSystem instead.
        return context.CreateCollector(AbilityMatcher.DroneDuration.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
        return entity.hasDroneDuration;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            // The component is read once per entity, before any listener for that entity is
            // called.
            var c = e.droneDuration;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyDroneDurationListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyDroneDuration(e, c.time);
                }
            }
        }
    }
}
