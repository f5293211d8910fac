/// <summary>
/// Passes an ability entity's level value to its listeners each time a Level component is added.
/// The component is read once per entity, when the system runs, so listeners see the value present
/// at execution rather than at the moment of the add. Filter discards entities that no longer have
/// Level or lack listeners. The listeners are buffered first, so callbacks may subscribe or
/// unsubscribe safely.
/// </summary>
public sealed class AbilityLevelEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    private readonly System.Collections.Generic.List<IAbilityLevelListener> _listenerBuffer;
    public AbilityLevelEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new System.Collections.Generic.List<IAbilityLevelListener>();
    }
    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AbilityEntity>(context, new Entitas.TriggerOnEvent<AbilityEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<AbilityEntity>(AbilityMatcher.Level)});
    }
    protected override bool Filter(AbilityEntity entity) {
        return entity.hasLevel && entity.hasAbilityLevelListener;
    }
    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity entity in entities) {
            LevelComponent component = entity.level;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.abilityLevelListener.value);
            foreach (IAbilityLevelListener listener in _listenerBuffer) {
                listener.OnLevel(entity, component.value);
            }
        }
    }
}
