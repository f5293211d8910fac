/// <summary>
/// Passes each addition of the Regeneration component on an ability entity to every any-listener.
/// The collector records additions and Filter drops entities that have since lost the component.
/// Execute reads the component once per entity and sends its info value, with the entity, to every
/// listener stored on every AnyRegenerationListener entity.
/// </summary>
public sealed class AnyRegenerationEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    readonly Entitas.IGroup<AbilityEntity> _listeners;
    readonly System.Collections.Generic.List<AbilityEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyRegenerationListener> _listenerBuffer;

    public AnyRegenerationEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyRegenerationListener);
        _entityBuffer = new System.Collections.Generic.List<AbilityEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyRegenerationListener>();
    }

    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(AbilityMatcher.Regeneration));
    }

    protected override bool Filter(AbilityEntity entity) {
        // The check happens at execution time, because the component may be gone by then even
        // though the entity was collected.
        return entity.hasRegeneration;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (var e in entities) {
            var component = e.regeneration;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The listeners are copied first so a callback that changes the stored list does
                // not invalidate this foreach.
                _listenerBuffer.AddRange(listenerEntity.anyRegenerationListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyRegeneration(e, component.info);
                }
            }
        }
    }
}
