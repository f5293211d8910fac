/// <summary>
/// Hands an ability entity's time-scale value to its listeners whenever a TimeScale component is
/// added. The component is fetched once per entity when the system runs, so the listeners receive
/// the current value rather than the one present at the add. Filter rejects entities that lost
/// TimeScale or lack a listener component before execution. Dispatch walks a reused buffer copy, so
/// callbacks may change subscriptions safely.
/// </summary>
public sealed class AbilityTimeScaleEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    private readonly System.Collections.Generic.List<IAbilityTimeScaleListener> _listenerBuffer;
    public AbilityTimeScaleEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new System.Collections.Generic.List<IAbilityTimeScaleListener>();
    }
    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AbilityEntity>(context, new Entitas.TriggerOnEvent<AbilityEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<AbilityEntity>(AbilityMatcher.TimeScale)});
    }
    protected override bool Filter(AbilityEntity entity) {
        return entity.hasTimeScale && entity.hasAbilityTimeScaleListener;
    }
    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity entity in entities) {
            TimeScaleComponent component = entity.timeScale;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.abilityTimeScaleListener.value);
            foreach (IAbilityTimeScaleListener listener in _listenerBuffer) {
                listener.OnTimeScale(entity, component.value);
            }
        }
    }
}
