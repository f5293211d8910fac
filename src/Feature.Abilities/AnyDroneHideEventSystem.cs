/*
 * Raises OnAnyDroneHide with the entity and its hide time for each ability entity that gains
 * DroneHide. Every listener on an AnyDroneHideListener entity is called.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyDroneHideEventSystem : ReactiveSystem<AbilityEntity> {
    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyDroneHideListener> _listenerBuffer;

    public AnyDroneHideEventSystem(Contexts contexts) : base(contexts.ability) {
        // The group keeps its set of AnyDroneHideListener entities current. When none exist,
        // Execute still runs but makes no calls.
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyDroneHideListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAnyDroneHideListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.DroneHide.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
        return entity.hasDroneHide;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            // c.time is taken from the component on the entity at Execute time, not from the
            // moment the entity was collected.
            var c = e.droneHide;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyDroneHideListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyDroneHide(e, c.time);
                }
            }
        }
    }
}
