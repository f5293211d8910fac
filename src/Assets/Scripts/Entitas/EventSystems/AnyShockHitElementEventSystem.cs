/// <summary>
/// Tells every registered any-listener when an ability entity gains the ShockHitElement flag. The
/// base collects newly flagged entities, and Filter drops any that lost the flag before the run.
/// Execute then calls each listener on every listener entity once per collected entity, passing
/// only the entity.
/// </summary>
public sealed class AnyShockHitElementEventSystem : Entitas.ReactiveSystem<AbilityEntity> {

    readonly Entitas.IGroup<AbilityEntity> _listeners;
    readonly System.Collections.Generic.List<AbilityEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyShockHitElementListener> _listenerBuffer;

    public AnyShockHitElementEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyShockHitElementListener);
        _entityBuffer = new System.Collections.Generic.List<AbilityEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyShockHitElementListener>();
    }

    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AbilityEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<AbilityEntity>(AbilityMatcher.ShockHitElement));
    }

    /// <summary>
    /// Checked again at run time, so a flag that is added and then removed before the system runs
    /// is collected but not reported.
    /// </summary>
    protected override bool Filter(AbilityEntity entity) {
        return entity.isShockHitElement;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // Listeners are copied first, so a callback may add or remove listeners on this
                // entity without breaking the loop.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyShockHitElementListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyShockHitElement(e);
                }
            }
        }
    }
}
