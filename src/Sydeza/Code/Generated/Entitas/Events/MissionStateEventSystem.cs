/// <summary>
/// Tells the listeners attached to a mission entity its current mission state whenever the
/// MissionState component is added or replaced. One reusable listener buffer is shared across all
/// entities in a run and is cleared before each entity.
/// </summary>
public sealed class MissionStateEventSystem : Entitas.ReactiveSystem<MissionEntity> {
    private readonly System.Collections.Generic.List<IMissionStateListener> _listenerBuffer;
    public MissionStateEventSystem(Contexts contexts) : base(contexts.mission) {
        _listenerBuffer = new System.Collections.Generic.List<IMissionStateListener>();
    }
    protected override Entitas.ICollector<MissionEntity> GetTrigger(Entitas.IContext<MissionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<MissionEntity>(context, new Entitas.TriggerOnEvent<MissionEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<MissionEntity>(MissionMatcher.MissionState)});
    }
    protected override bool Filter(MissionEntity entity) {
        return entity.hasMissionState && entity.hasMissionStateListener;
    }
    protected override void Execute(System.Collections.Generic.List<MissionEntity> entities) {
        foreach (MissionEntity e in entities) {
            MissionStateComponent component = e.missionState;
            // Clearing matters because the buffer is a field kept between entities; without it,
            // listeners of an earlier entity would be called again for this one.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.missionStateListener.value);
            foreach (IMissionStateListener listener in _listenerBuffer) {
                listener.OnMissionState(e, component.value);
            }
        }
    }
}
