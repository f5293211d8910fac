/// <summary>
/// Notifies every any-listener in the ability context when an entity gets the RocketElement flag.
/// Entities collected on flag addition are rechecked by Filter. Execute calls each listener held by
/// each AnyRocketElementListener entity with the flagged entity, and no data is passed.
/// </summary>
public sealed class AnyRocketElementEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    readonly Entitas.IGroup<AbilityEntity> _listeners;
    readonly System.Collections.Generic.List<AbilityEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyRocketElementListener> _listenerBuffer;

    public AnyRocketElementEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyRocketElementListener);
        _entityBuffer = new System.Collections.Generic.List<AbilityEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyRocketElementListener>();
    }

    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(AbilityMatcher.RocketElement));
    }

    protected override bool Filter(AbilityEntity entity) {
        // An entity whose flag was cleared before execution fails here and causes no callbacks.
        return entity.isRocketElement;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // With one flagged entity and two listener entities holding two listeners each,
                // OnAnyRocketElement runs four times.
                _listenerBuffer.AddRange(listenerEntity.anyRocketElementListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyRocketElement(e);
                }
            }
        }
    }
}
