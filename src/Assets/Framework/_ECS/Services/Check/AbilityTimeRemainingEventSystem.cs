/// <summary>
/// Gives an ability entity's listeners its remaining-time value when a TimeRemaining component is
/// added. The collector watches only the ability context; the analytics context has its own system
/// for this component. The value is read at execution time, once per entity, before any listener is
/// called. Filter drops entities that lost the component or have no listener component. Callbacks
/// run over a reused buffer copy, so editing the listener list inside one is safe.
/// </summary>
public sealed class AbilityTimeRemainingEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    private readonly System.Collections.Generic.List<IAbilityTimeRemainingListener> _listenerBuffer;
    public AbilityTimeRemainingEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new System.Collections.Generic.List<IAbilityTimeRemainingListener>();
    }
    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AbilityEntity>(context, new Entitas.TriggerOnEvent<AbilityEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<AbilityEntity>(AbilityMatcher.TimeRemaining)});
    }
    protected override bool Filter(AbilityEntity entity) {
        return entity.hasTimeRemaining && entity.hasAbilityTimeRemainingListener;
    }
    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity entity in entities) {
            TimeRemainingComponent component = entity.timeRemaining;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.abilityTimeRemainingListener.value);
            foreach (IAbilityTimeRemainingListener listener in _listenerBuffer) {
                listener.OnTimeRemaining(entity, component.value);
            }
        }
    }
}
