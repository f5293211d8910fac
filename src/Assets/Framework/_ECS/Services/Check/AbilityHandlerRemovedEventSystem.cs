/// <summary>
/// Calls each removal listener on an ability entity after its Handler component has been removed,
/// passing just the entity. The collector records the removal. Execution can come later, so Filter
/// passes only entities that still lack Handler and hold a removal-listener component; re-adding
/// Handler cancels the notice. Copying listeners into the shared buffer before the loop lets a
/// listener remove itself mid-dispatch.
/// </summary>
public sealed class AbilityHandlerRemovedEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    private readonly System.Collections.Generic.List<IAbilityHandlerRemovedListener> _listenerBuffer;
    public AbilityHandlerRemovedEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new System.Collections.Generic.List<IAbilityHandlerRemovedListener>();
    }
    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AbilityEntity>(context, new Entitas.TriggerOnEvent<AbilityEntity>[]{Entitas.TriggerOnEventMatcherExtension.Removed<AbilityEntity>(AbilityMatcher.Handler)});
    }
    protected override bool Filter(AbilityEntity entity) {
        return !entity.hasHandler && entity.hasAbilityHandlerRemovedListener;
    }
    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity entity in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.abilityHandlerRemovedListener.value);
            foreach (IAbilityHandlerRemovedListener listener in _listenerBuffer) {
                listener.OnHandlerRemoved(entity);
            }
        }
    }
}
