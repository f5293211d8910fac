/// <summary>
/// Informs all any-listeners in the ability context whenever an entity gets the PreparationShock
/// flag. The collector gathers entities on flag addition and Filter rechecks the flag at execution
/// time. Execute calls each listener held by each AnyPreparationShockListener entity, passing only
/// the flagged entity because a flag carries no data.
/// </summary>
public sealed class AnyPreparationShockEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    readonly Entitas.IGroup<AbilityEntity> _listeners;
    readonly System.Collections.Generic.List<AbilityEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyPreparationShockListener> _listenerBuffer;

    public AnyPreparationShockEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyPreparationShockListener);
        _entityBuffer = new System.Collections.Generic.List<AbilityEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyPreparationShockListener>();
    }

    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(AbilityMatcher.PreparationShock));
    }

    protected override bool Filter(AbilityEntity entity) {
        // An entity flagged and then unflagged before this system runs fails this check and
        // produces no callback.
        return entity.isPreparationShock;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // With three flagged entities and one listener entity holding two listeners,
                // OnAnyPreparationShock runs six times.
                _listenerBuffer.AddRange(listenerEntity.anyPreparationShockListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyPreparationShock(e);
                }
            }
        }
    }
}
