/// <summary>
/// Passes an analytics entity's remaining-time value to its listeners whenever a TimeRemaining
/// component is added in the analytics context. The ability context has a separate system for the
/// same component type, so the two sets of listeners never see each other's changes. The value is
/// read once per entity at execution. Filter skips entities without the component or a listener
/// component. The listener copy in the reused buffer makes unsubscribing inside a callback safe.
/// </summary>
public sealed class AnalyticsTimeRemainingEventSystem : Entitas.ReactiveSystem<AnalyticsEntity> {
    private readonly System.Collections.Generic.List<IAnalyticsTimeRemainingListener> _listenerBuffer;
    public AnalyticsTimeRemainingEventSystem(Contexts contexts) : base(contexts.analytics) {
        _listenerBuffer = new System.Collections.Generic.List<IAnalyticsTimeRemainingListener>();
    }
    protected override Entitas.ICollector<AnalyticsEntity> GetTrigger(Entitas.IContext<AnalyticsEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AnalyticsEntity>(context, new Entitas.TriggerOnEvent<AnalyticsEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<AnalyticsEntity>(AnalyticsMatcher.TimeRemaining)});
    }
    protected override bool Filter(AnalyticsEntity entity) {
        return entity.hasTimeRemaining && entity.hasAnalyticsTimeRemainingListener;
    }
    protected override void Execute(System.Collections.Generic.List<AnalyticsEntity> entities) {
        foreach (AnalyticsEntity entity in entities) {
            TimeRemainingComponent component = entity.timeRemaining;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.analyticsTimeRemainingListener.value);
            foreach (IAnalyticsTimeRemainingListener listener in _listenerBuffer) {
                listener.OnTimeRemaining(entity, component.value);
            }
        }
    }
}
