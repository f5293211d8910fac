/// <summary>
/// Forwards each addition of Rewards on a ui entity to every any-listener in the ui context. The
/// collector gathers entities on addition, Filter confirms the component is still present, and
/// Execute gives each entity with its value to all listeners held by AnyRewardsListener entities.
/// </summary>
public sealed class AnyRewardsEventSystem : Entitas.ReactiveSystem<UiEntity> {
    readonly Entitas.IGroup<UiEntity> _listeners;
    readonly System.Collections.Generic.List<UiEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyRewardsListener> _listenerBuffer;

    public AnyRewardsEventSystem(Contexts contexts) : base(contexts.ui) {
        _listeners = contexts.ui.GetGroup(UiMatcher.AnyRewardsListener);
        _entityBuffer = new System.Collections.Generic.List<UiEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyRewardsListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        // Removing Rewards does not trigger this system.
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(UiMatcher.Rewards));
    }

    protected override bool Filter(UiEntity entity) {
        return entity.hasRewards;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            var component = e.rewards;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are copied into the buffer so a callback may subscribe or unsubscribe
                // without breaking this iteration.
                _listenerBuffer.AddRange(listenerEntity.anyRewardsListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyRewards(e, component.value);
                }
            }
        }
    }
}
