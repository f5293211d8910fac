/// <summary>
/// Lets an ability entity's removal listeners know that its PointTarget component has been taken
/// off; only the entity is passed. The collector watches for removals. Filter requires PointTarget
/// to still be absent at run time and a removal-listener component to exist, so a target that was
/// set again before the run produces no call. The listener list is copied into the shared buffer
/// first, so callbacks may modify it.
/// </summary>
public sealed class AbilityPointTargetRemovedEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    private readonly System.Collections.Generic.List<IAbilityPointTargetRemovedListener> _listenerBuffer;
    public AbilityPointTargetRemovedEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new System.Collections.Generic.List<IAbilityPointTargetRemovedListener>();
    }
    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AbilityEntity>(context, new Entitas.TriggerOnEvent<AbilityEntity>[]{Entitas.TriggerOnEventMatcherExtension.Removed<AbilityEntity>(AbilityMatcher.PointTarget)});
    }
    protected override bool Filter(AbilityEntity entity) {
        return !entity.hasPointTarget && entity.hasAbilityPointTargetRemovedListener;
    }
    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity entity in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.abilityPointTargetRemovedListener.value);
            foreach (IAbilityPointTargetRemovedListener listener in _listenerBuffer) {
                listener.OnPointTargetRemoved(entity);
            }
        }
    }
}
