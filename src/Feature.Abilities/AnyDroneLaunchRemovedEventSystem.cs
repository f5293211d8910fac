/*
 * Notifies all AnyDroneLaunchRemovedListener listeners of each ability entity whose DroneLaunch
 * component has been removed. Only the entity is handed over.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyDroneLaunchRemovedEventSystem : ReactiveSystem<AbilityEntity> {
    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyDroneLaunchRemovedListener> _listenerBuffer;

    public AnyDroneLaunchRemovedEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyDroneLaunchRemovedListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAnyDroneLaunchRemovedListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        // The collector keeps hold of the entities it collects, so they can still be passed to
        // listeners after the component is gone.
        return context.CreateCollector(AbilityMatcher.DroneLaunch.Removed());
    }

    protected override bool Filter(AbilityEntity entity) {
        // Returns true only while DroneLaunch is still absent. A launch added again before Execute
        // cancels this notification.
        return !entity.hasDroneLaunch;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyDroneLaunchRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyDroneLaunchRemoved(e);
                }
            }
        }
    }
}
