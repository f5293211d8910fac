/// <summary>
/// Tells every any-listener in the ability context when an entity is given the RocketSwarmElement
/// flag. Additions are collected and Filter removes entities that no longer carry the flag. Execute
/// calls each listener on each AnyRocketSwarmElementListener entity once per flagged entity,
/// passing only that entity.
/// </summary>
public sealed class AnyRocketSwarmElementEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    readonly Entitas.IGroup<AbilityEntity> _listeners;
    readonly System.Collections.Generic.List<AbilityEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyRocketSwarmElementListener> _listenerBuffer;

    public AnyRocketSwarmElementEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyRocketSwarmElementListener);
        _entityBuffer = new System.Collections.Generic.List<AbilityEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyRocketSwarmElementListener>();
    }

    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(AbilityMatcher.RocketSwarmElement));
    }

    protected override bool Filter(AbilityEntity entity) {
        // This check keeps an entity flagged and then unflagged before the system runs from
        // reaching listeners.
        return entity.isRocketSwarmElement;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // The buffer is cleared before each listener entity's list is copied in, so each
                // list is walked on its own with nothing left over from the previous one.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyRocketSwarmElementListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyRocketSwarmElement(e);
                }
            }
        }
    }
}
