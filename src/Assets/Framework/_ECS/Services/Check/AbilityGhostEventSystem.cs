/// <summary>
/// Calls every listener stored on an ability entity when a Ghost component is added to it, handing
/// over the entity and the component's info. The collector gathers such entities from the ability
/// context between runs. Filter checks again at run time, so an entity that lost Ghost in the
/// meantime, or has no listener component, is skipped. Listeners are copied into the reused buffer
/// first, so a callback may unsubscribe without disturbing the loop.
/// </summary>
public sealed class AbilityGhostEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    private readonly System.Collections.Generic.List<IAbilityGhostListener> _listenerBuffer;
    public AbilityGhostEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new System.Collections.Generic.List<IAbilityGhostListener>();
    }
    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AbilityEntity>(context, new Entitas.TriggerOnEvent<AbilityEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<AbilityEntity>(AbilityMatcher.Ghost)});
    }
    protected override bool Filter(AbilityEntity entity) {
        return entity.hasGhost && entity.hasAbilityGhostListener;
    }
    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity entity in entities) {
            GhostComponent component = entity.ghost;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.abilityGhostListener.value);
            foreach (IAbilityGhostListener listener in _listenerBuffer) {
                listener.OnGhost(entity, component.info);
            }
        }
    }
}
