/// <summary>
/// Sends an ability entity's position value to its listeners whenever a Position component is
/// added. The component is read once per entity at execution, not when it was added, so several
/// adds between runs end in a single call carrying the latest value. Filter skips entities without
/// Position or listeners at that point. A buffered copy of the listeners is iterated, so callbacks
/// may subscribe or unsubscribe freely.
/// </summary>
public sealed class AbilityPositionEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    private readonly System.Collections.Generic.List<IAbilityPositionListener> _listenerBuffer;
    public AbilityPositionEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new System.Collections.Generic.List<IAbilityPositionListener>();
    }
    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AbilityEntity>(context, new Entitas.TriggerOnEvent<AbilityEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<AbilityEntity>(AbilityMatcher.Position)});
    }
    protected override bool Filter(AbilityEntity entity) {
        return entity.hasPosition && entity.hasAbilityPositionListener;
    }
    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity entity in entities) {
            PositionComponent component = entity.position;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.abilityPositionListener.value);
            foreach (IAbilityPositionListener listener in _listenerBuffer) {
                listener.OnPosition(entity, component.value);
            }
        }
    }
}
