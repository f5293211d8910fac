/// <summary>
/// Tells an analytics entity's removal listeners that its TimeRemaining component has been removed,
/// with no value attached. Only the analytics context is watched; ability-context removals are
/// handled by a different system. Filter requires the component to still be absent when the system
/// runs and a removal-listener component to be present, so a re-add before execution cancels the
/// notice. The listeners are buffered before dispatch, so callbacks may edit the list.
/// </summary>
public sealed class AnalyticsTimeRemainingRemovedEventSystem : Entitas.ReactiveSystem<AnalyticsEntity> {
    private readonly System.Collections.Generic.List<IAnalyticsTimeRemainingRemovedListener> _listenerBuffer;
    public AnalyticsTimeRemainingRemovedEventSystem(Contexts contexts) : base(contexts.analytics) {
        _listenerBuffer = new System.Collections.Generic.List<IAnalyticsTimeRemainingRemovedListener>();
    }
    protected override Entitas.ICollector<AnalyticsEntity> GetTrigger(Entitas.IContext<AnalyticsEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AnalyticsEntity>(context, new Entitas.TriggerOnEvent<AnalyticsEntity>[]{Entitas.TriggerOnEventMatcherExtension.Removed<AnalyticsEntity>(AnalyticsMatcher.TimeRemaining)});
    }
    protected override bool Filter(AnalyticsEntity entity) {
        return !entity.hasTimeRemaining && entity.hasAnalyticsTimeRemainingRemovedListener;
    }
    protected override void Execute(System.Collections.Generic.List<AnalyticsEntity> entities) {
        foreach (AnalyticsEntity entity in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.analyticsTimeRemainingRemovedListener.value);
            foreach (IAnalyticsTimeRemainingRemovedListener listener in _listenerBuffer) {
                listener.OnTimeRemainingRemoved(entity);
            }
        }
    }
}
