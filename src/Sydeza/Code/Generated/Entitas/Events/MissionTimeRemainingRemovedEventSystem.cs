/// <summary>
/// Calls the removal listeners on a mission entity after its TimeRemaining component is taken away.
/// The listeners receive only the entity, because no value remains to report.
/// </summary>
public sealed class MissionTimeRemainingRemovedEventSystem : Entitas.ReactiveSystem<MissionEntity> {
    private readonly System.Collections.Generic.List<IMissionTimeRemainingRemovedListener> _listenerBuffer;
    public MissionTimeRemainingRemovedEventSystem(Contexts contexts) : base(contexts.mission) {
        _listenerBuffer = new System.Collections.Generic.List<IMissionTimeRemainingRemovedListener>();
    }
    protected override Entitas.ICollector<MissionEntity> GetTrigger(Entitas.IContext<MissionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<MissionEntity>(context, new Entitas.TriggerOnEvent<MissionEntity>[]{Entitas.TriggerOnEventMatcherExtension.Removed<MissionEntity>(MissionMatcher.TimeRemaining)});
    }
    protected override bool Filter(MissionEntity entity) {
        // The check is inverted: an entity whose TimeRemaining was put back before this run is
        // skipped, so listeners hear of a removal only while the component is still absent.
        return !entity.hasTimeRemaining && entity.hasMissionTimeRemainingRemovedListener;
    }
    protected override void Execute(System.Collections.Generic.List<MissionEntity> entities) {
        foreach (MissionEntity e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.missionTimeRemainingRemovedListener.value);
            foreach (IMissionTimeRemainingRemovedListener listener in _listenerBuffer) {
                listener.OnTimeRemainingRemoved(e);
            }
        }
    }
}
