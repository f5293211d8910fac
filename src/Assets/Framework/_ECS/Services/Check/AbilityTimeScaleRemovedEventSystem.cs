/// <summary>
/// Calls the removal listeners of an ability entity once its TimeScale component has been removed,
/// passing no value because none remains. Removals are collected between runs. Filter lets through
/// only entities still missing TimeScale and holding a removal-listener component, so re-adding it
/// before execution suppresses the notice. The listener collection is copied into a reused buffer,
/// so a callback can unsubscribe during dispatch without breaking iteration.
/// </summary>
public sealed class AbilityTimeScaleRemovedEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    private readonly System.Collections.Generic.List<IAbilityTimeScaleRemovedListener> _listenerBuffer;
    public AbilityTimeScaleRemovedEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new System.Collections.Generic.List<IAbilityTimeScaleRemovedListener>();
    }
    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AbilityEntity>(context, new Entitas.TriggerOnEvent<AbilityEntity>[]{Entitas.TriggerOnEventMatcherExtension.Removed<AbilityEntity>(AbilityMatcher.TimeScale)});
    }
    protected override bool Filter(AbilityEntity entity) {
        return !entity.hasTimeScale && entity.hasAbilityTimeScaleRemovedListener;
    }
    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity entity in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.abilityTimeScaleRemovedListener.value);
            foreach (IAbilityTimeScaleRemovedListener listener in _listenerBuffer) {
                listener.OnTimeScaleRemoved(entity);
            }
        }
    }
}
