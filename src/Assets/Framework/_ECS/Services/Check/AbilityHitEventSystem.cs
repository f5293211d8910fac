/// <summary>
/// Fires the hit listeners of an ability entity when its Hit flag is set. Hit carries no data, so
/// listeners get only the entity. Flagged entities are collected from the ability context. Filter
/// confirms at run time that the flag is still set and a listener component exists. Dispatch runs
/// over a copy in the reused buffer, so listeners may change their own subscription while being
/// called.
/// </summary>
public sealed class AbilityHitEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    private readonly System.Collections.Generic.List<IAbilityHitListener> _listenerBuffer;
    public AbilityHitEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new System.Collections.Generic.List<IAbilityHitListener>();
    }
    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AbilityEntity>(context, new Entitas.TriggerOnEvent<AbilityEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<AbilityEntity>(AbilityMatcher.Hit)});
    }
    protected override bool Filter(AbilityEntity entity) {
        return entity.isHit && entity.hasAbilityHitListener;
    }
    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity entity in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.abilityHitListener.value);
            foreach (IAbilityHitListener listener in _listenerBuffer) {
                listener.OnHit(entity);
            }
        }
    }
}
