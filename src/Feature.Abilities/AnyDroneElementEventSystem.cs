/*
 * Whenever DroneElement is added to an ability entity, passes that entity and the component's info
 * to each listener found on AnyDroneElementListener entities.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyDroneElementEventSystem : ReactiveSystem<AbilityEntity> {
    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyDroneElementListener> _listenerBuffer;

    public AnyDroneElementEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyDroneElementListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAnyDroneElementListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.DroneElement.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
        // Skips entities that no longer carry DroneElement when the collected batch is processed,
        // since info is read from that component below.
        return entity.hasDroneElement;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            var c = e.droneElement;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copies into a reusable buffer that is cleared first. Listeners that unsubscribe
                // during OnAnyDroneElement then do not break the foreach below.
                _listenerBuffer.AddRange(listenerEntity.anyDroneElementListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyDroneElement(e, c.info);
                }
            }
        }
    }
}
