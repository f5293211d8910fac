/// <summary>
/// Signals an ability entity's removal listeners that its TimeRemaining component is gone, passing
/// just the entity. The collector picks up removals from the ability context only. Filter confirms
/// at run time that the component is still absent and a removal-listener component exists, so a
/// quick remove-and-re-add is ignored. Listeners are copied into the shared buffer before calling,
/// so one may unsubscribe itself during dispatch without corrupting the loop.
/// </summary>
public sealed class AbilityTimeRemainingRemovedEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    private readonly System.Collections.Generic.List<IAbilityTimeRemainingRemovedListener> _listenerBuffer;
    public AbilityTimeRemainingRemovedEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new System.Collections.Generic.List<IAbilityTimeRemainingRemovedListener>();
    }
    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AbilityEntity>(context, new Entitas.TriggerOnEvent<AbilityEntity>[]{Entitas.TriggerOnEventMatcherExtension.Removed<AbilityEntity>(AbilityMatcher.TimeRemaining)});
    }
    protected override bool Filter(AbilityEntity entity) {
        return !entity.hasTimeRemaining && entity.hasAbilityTimeRemainingRemovedListener;
    }
    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity entity in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.abilityTimeRemainingRemovedListener.value);
            foreach (IAbilityTimeRemainingRemovedListener listener in _listenerBuffer) {
                listener.OnTimeRemainingRemoved(entity);
            }
        }
    }
}
