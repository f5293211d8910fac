/// <summary>
/// Fires an ability entity's trigger listeners when its Trigger flag is set, giving them the entity
/// alone because the flag holds no data. Flagged entities are collected from the ability context.
/// Filter checks at run time that the flag is still on and a listener component exists. Listeners
/// are copied into a reused buffer before the calls, so a listener can unsubscribe during its own
/// callback.
/// </summary>
public sealed class AbilityTriggerEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    private readonly System.Collections.Generic.List<IAbilityTriggerListener> _listenerBuffer;
    public AbilityTriggerEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new System.Collections.Generic.List<IAbilityTriggerListener>();
    }
    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AbilityEntity>(context, new Entitas.TriggerOnEvent<AbilityEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<AbilityEntity>(AbilityMatcher.Trigger)});
    }
    protected override bool Filter(AbilityEntity entity) {
        return entity.isTrigger && entity.hasAbilityTriggerListener;
    }
    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity entity in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.abilityTriggerListener.value);
            foreach (IAbilityTriggerListener listener in _listenerBuffer) {
                listener.OnTrigger(entity);
            }
        }
    }
}
