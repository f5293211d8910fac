/// <summary>
/// Announces each addition of RewardsQuantity on a ui entity to all registered any-listeners.
/// Collected entities that no longer hold the component are dropped by Filter. For each one that
/// remains, Execute reads the value once and passes it with the entity to every listener on every
/// AnyRewardsQuantityListener entity.
/// </summary>
public sealed class AnyRewardsQuantityEventSystem : Entitas.ReactiveSystem<UiEntity> {
    readonly Entitas.IGroup<UiEntity> _listeners;
    readonly System.Collections.Generic.List<UiEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyRewardsQuantityListener> _listenerBuffer;

    public AnyRewardsQuantityEventSystem(Contexts contexts) : base(contexts.ui) {
        _listeners = contexts.ui.GetGroup(UiMatcher.AnyRewardsQuantityListener);
        _entityBuffer = new System.Collections.Generic.List<UiEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyRewardsQuantityListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(UiMatcher.RewardsQuantity));
    }

    protected override bool Filter(UiEntity entity) {
        // This covers a component that was removed after the entity was queued by the collector.
        return entity.hasRewardsQuantity;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            var component = e.rewardsQuantity;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // For two changed entities and one listener entity with three listeners,
                // OnAnyRewardsQuantity is called six times, three per entity.
                _listenerBuffer.AddRange(listenerEntity.anyRewardsQuantityListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyRewardsQuantity(e, component.value);
                }
            }
        }
    }
}
