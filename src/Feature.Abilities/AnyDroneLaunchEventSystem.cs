/*
 * Sends each new DroneLaunch on an ability entity, with its time, to every listener registered
 * through AnyDroneLaunchListener.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyDroneLaunchEventSystem : ReactiveSystem<AbilityEntity> {
    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyDroneLaunchListener> _listenerBuffer;

    public AnyDroneLaunchEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyDroneLaunchListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAnyDroneLaunchListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        // Entitas calls Execute with the entities collected here since the last run. It does so
        // only when at least one collected entity passes Filter.
        return context.CreateCollector(AbilityMatcher.DroneLaunch.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
        return entity.hasDroneLaunch;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            var c = e.droneLaunch;
            // Listener entities form the middle loop. With 2 launches and 4 listener entities,
            // each listener entity is visited twice.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyDroneLaunchListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyDroneLaunch(e, c.time);
                }
            }
        }
    }
}
