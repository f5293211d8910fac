/// <summary>
/// Notifies an ability entity's listeners that its Level component has been removed, with no value
/// attached. Entities are collected on removal. Filter keeps only those still without Level when
/// the system runs and that carry a removal-listener component, so a remove followed by a re-add
/// produces no call. Listeners are copied into a reused buffer before dispatch, which keeps the
/// loop stable if a callback edits the list.
/// </summary>
public sealed class AbilityLevelRemovedEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    private readonly System.Collections.Generic.List<IAbilityLevelRemovedListener> _listenerBuffer;
    public AbilityLevelRemovedEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new System.Collections.Generic.List<IAbilityLevelRemovedListener>();
    }
    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AbilityEntity>(context, new Entitas.TriggerOnEvent<AbilityEntity>[]{Entitas.TriggerOnEventMatcherExtension.Removed<AbilityEntity>(AbilityMatcher.Level)});
    }
    protected override bool Filter(AbilityEntity entity) {
        return !entity.hasLevel && entity.hasAbilityLevelRemovedListener;
    }
    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity entity in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.abilityLevelRemovedListener.value);
            foreach (IAbilityLevelRemovedListener listener in _listenerBuffer) {
                listener.OnLevelRemoved(entity);
            }
        }
    }
}
