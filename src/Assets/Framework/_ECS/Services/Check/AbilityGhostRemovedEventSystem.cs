/// <summary>
/// Tells an ability entity's removal listeners that its Ghost component is gone, passing only the
/// entity because no component value is left to send. Entities are collected when Ghost is removed.
/// Filter drops any that got Ghost back before the system ran, or that carry no removal-listener
/// component. The listener list is copied into one reused buffer, so callbacks may change that list
/// safely.
/// </summary>
public sealed class AbilityGhostRemovedEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    private readonly System.Collections.Generic.List<IAbilityGhostRemovedListener> _listenerBuffer;
    public AbilityGhostRemovedEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new System.Collections.Generic.List<IAbilityGhostRemovedListener>();
    }
    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AbilityEntity>(context, new Entitas.TriggerOnEvent<AbilityEntity>[]{Entitas.TriggerOnEventMatcherExtension.Removed<AbilityEntity>(AbilityMatcher.Ghost)});
    }
    protected override bool Filter(AbilityEntity entity) {
        return !entity.hasGhost && entity.hasAbilityGhostRemovedListener;
    }
    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity entity in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.abilityGhostRemovedListener.value);
            foreach (IAbilityGhostRemovedListener listener in _listenerBuffer) {
                listener.OnGhostRemoved(entity);
            }
        }
    }
}
