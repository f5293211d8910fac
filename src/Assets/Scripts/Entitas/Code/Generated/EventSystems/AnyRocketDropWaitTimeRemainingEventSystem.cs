/// <summary>
/// Relays each addition of RocketDropWaitTimeRemaining on an ability entity to all any-listeners in
/// the ability context. The collector queues entities when the component is added. Filter discards
/// those that lost it before execution. Execute reads the component once per entity and passes its
/// value, with the entity, to every listener on every AnyRocketDropWaitTimeRemainingListener
/// entity.
/// </summary>
public sealed class AnyRocketDropWaitTimeRemainingEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    readonly Entitas.IGroup<AbilityEntity> _listeners;
    readonly System.Collections.Generic.List<AbilityEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyRocketDropWaitTimeRemainingListener> _listenerBuffer;

    public AnyRocketDropWaitTimeRemainingEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyRocketDropWaitTimeRemainingListener);
        _entityBuffer = new System.Collections.Generic.List<AbilityEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyRocketDropWaitTimeRemainingListener>();
    }

    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(AbilityMatcher.RocketDropWaitTimeRemaining));
    }

    protected override bool Filter(AbilityEntity entity) {
        // The component can be removed between collection and this call, so its presence is tested
        // again.
        return entity.hasRocketDropWaitTimeRemaining;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (var e in entities) {
            var component = e.rocketDropWaitTimeRemaining;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The copy into the listener buffer lets callbacks change the stored listener list
                // without making the loop below throw.
                _listenerBuffer.AddRange(listenerEntity.anyRocketDropWaitTimeRemainingListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyRocketDropWaitTimeRemaining(e, component.value);
                }
            }
        }
    }
}
