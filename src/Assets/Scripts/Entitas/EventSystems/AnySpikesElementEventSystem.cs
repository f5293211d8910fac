/// <summary>
/// Relays each ability entity that gains SpikesElement, together with the component's info, to
/// every any-listener. Filter first confirms the component is still present. Every collected entity
/// is then delivered to each listener on each listener entity, so 2 entities and 3 listeners give 6
/// calls.
/// </summary>
public sealed class AnySpikesElementEventSystem : Entitas.ReactiveSystem<AbilityEntity> {

    readonly Entitas.IGroup<AbilityEntity> _listeners;
    readonly System.Collections.Generic.List<AbilityEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnySpikesElementListener> _listenerBuffer;

    public AnySpikesElementEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnySpikesElementListener);
        _entityBuffer = new System.Collections.Generic.List<AbilityEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnySpikesElementListener>();
    }

    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AbilityEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<AbilityEntity>(AbilityMatcher.SpikesElement));
    }

    protected override bool Filter(AbilityEntity entity) {
        // Drops entities whose SpikesElement was removed between collection and this run.
        return entity.hasSpikesElement;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (var e in entities) {
            var component = e.spikesElement;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // A copy of the listener list is iterated, so callbacks may change the original.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anySpikesElementListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySpikesElement(e, component.info);
                }
            }
        }
    }
}
