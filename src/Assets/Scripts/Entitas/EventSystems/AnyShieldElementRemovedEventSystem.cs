/// <summary>
/// Notifies IAnyShieldElementRemovedListener subscribers on ability entities whenever an ability
/// entity loses its ShieldElement flag. The collector fires on removal, and Filter then rejects
/// entities whose flag was set again before Execute, so only entities still without the flag are
/// reported. For example, with one collected entity and two listener entities holding three
/// listeners between them, Execute makes three callbacks.
/// </summary>
public sealed class AnyShieldElementRemovedEventSystem : Entitas.ReactiveSystem<AbilityEntity> {

    readonly Entitas.IGroup<AbilityEntity> _listeners;
    readonly System.Collections.Generic.List<AbilityEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyShieldElementRemovedListener> _listenerBuffer;

    public AnyShieldElementRemovedEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyShieldElementRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<AbilityEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyShieldElementRemovedListener>();
    }

    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        // Removed triggers on the flag leaving the entity, not on it being set.
        return Entitas.CollectorContextExtension.CreateCollector<AbilityEntity>(context, Entitas.TriggerOnEventMatcherExtension.Removed<AbilityEntity>(AbilityMatcher.ShieldElement));
    }

    protected override bool Filter(AbilityEntity entity) {
        // The negated check matches the removal trigger: an entity whose flag was set again before
        // Execute is ignored.
        return !entity.isShieldElement;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (var e in entities) {
            // Snapshots the listener group so callbacks can change its membership safely.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copies the subscriber list so a callback may unsubscribe itself without breaking
                // the loop.
                _listenerBuffer.AddRange(listenerEntity.anyShieldElementRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyShieldElementRemoved(e);
                }
            }
        }
    }
}
