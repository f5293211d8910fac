/// <summary>
/// Relays each addition of the MineElement component in the ability context to every any-listener,
/// whichever entity gained it. The collector records ability entities when MineElement is added,
/// and Filter drops any that no longer have it. Execute then hands each remaining entity and its
/// info value to every listener held by every entity in the AnyMineElementListener group.
/// </summary>
public sealed class AnyMineElementEventSystem : Entitas.ReactiveSystem<AbilityEntity> {
    readonly Entitas.IGroup<AbilityEntity> _listeners;
    readonly System.Collections.Generic.List<AbilityEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyMineElementListener> _listenerBuffer;

    public AnyMineElementEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyMineElementListener);
        _entityBuffer = new System.Collections.Generic.List<AbilityEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyMineElementListener>();
    }

    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(AbilityMatcher.MineElement));
    }

    /// <summary>
    /// The component can be removed between collection and execution, so it is checked again here.
    /// </summary>
    protected override bool Filter(AbilityEntity entity) {
        return entity.hasMineElement;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (var e in entities) {
            var component = e.mineElement;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The listener list is copied into the reused buffer so a callback can add or
                // remove listeners without changing the list that foreach is walking.
                _listenerBuffer.AddRange(listenerEntity.anyMineElementListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyMineElement(e, component.info);
                }
            }
        }
    }
}
