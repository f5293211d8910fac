/// <summary>
/// Forwards an ability entity's point-target value to its listeners whenever a PointTarget
/// component is added. The value comes from the component as it stands when the system executes,
/// read once per entity before any listener runs. Filter rechecks that PointTarget and a listener
/// component are both present, dropping entities changed since collection. Listeners are invoked
/// from a reused buffer copy, so unsubscribing inside a callback does not break iteration.
/// </summary>
public sealed class AbilityPointTargetEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    private readonly System.Collections.Generic.List<IAbilityPointTargetListener> _listenerBuffer;
    public AbilityPointTargetEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new System.Collections.Generic.List<IAbilityPointTargetListener>();
    }
    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AbilityEntity>(context, new Entitas.TriggerOnEvent<AbilityEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<AbilityEntity>(AbilityMatcher.PointTarget)});
    }
    protected override bool Filter(AbilityEntity entity) {
        return entity.hasPointTarget && entity.hasAbilityPointTargetListener;
    }
    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity entity in entities) {
            PointTargetComponent component = entity.pointTarget;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.abilityPointTargetListener.value);
            foreach (IAbilityPointTargetListener listener in _listenerBuffer) {
                listener.OnPointTarget(entity, component.value);
            }
        }
    }
}
