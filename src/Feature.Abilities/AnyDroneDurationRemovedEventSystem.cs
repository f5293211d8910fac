/*
 * Reports each ability entity that has lost DroneDuration to every
 * AnyDroneDurationRemovedListener. No value is passed because the component is no longer on the
 * entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyDroneDurationRemovedEventSystem : ReactiveSystem<AbilityEntity> {
    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyDroneDurationRemovedListener> _listenerBuffer;

    public AnyDroneDurationRemovedEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyDroneDurationRemovedListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAnyDroneDurationRemovedListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.DroneDuration.Removed());
    }

    protected override bool Filter(AbilityEntity entity) {
        // The check is inverted here. If DroneDuration was added again before Execute, the removal
        // is out of date and no one is notified.
        return !entity.hasDroneDuration;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            // GetEntities refills the shared buffer with the group's current listener entities
            // each time. A listener entity created inside a callback therefore shows up from the
            // next triggering entity on.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyDroneDurationRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyDroneDurationRemoved(e);
                }
            }
        }
    }
}
