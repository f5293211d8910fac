/// <summary>
/// Reports a newly added Parent component on an ability entity to its listeners. Both the parent
/// value and the worldPositionStays flag are read from the single component instance taken before
/// the loop, so each listener is handed the same pair. Filter skips entities that lost Parent
/// before execution or have no listener component. Iterating a buffered copy lets listeners alter
/// their subscription during the call.
/// </summary>
public sealed class AbilityParentEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    private readonly System.Collections.Generic.List<IAbilityParentListener> _listenerBuffer;
    public AbilityParentEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new System.Collections.Generic.List<IAbilityParentListener>();
    }
    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AbilityEntity>(context, new Entitas.TriggerOnEvent<AbilityEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<AbilityEntity>(AbilityMatcher.Parent)});
    }
    protected override bool Filter(AbilityEntity entity) {
        return entity.hasParent && entity.hasAbilityParentListener;
    }
    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity entity in entities) {
            ParentComponent component = entity.parent;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.abilityParentListener.value);
            foreach (IAbilityParentListener listener in _listenerBuffer) {
                listener.OnParent(entity, component.value, component.worldPositionStays);
            }
        }
    }
}
