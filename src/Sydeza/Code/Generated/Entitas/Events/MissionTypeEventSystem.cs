/// <summary>
/// Reports a mission entity's type to the listeners it carries whenever its MissionType component
/// is added or replaced. Matching entities pass through the collector and Filter before Execute
/// calls their listeners from a shared buffer.
/// </summary>
public sealed class MissionTypeEventSystem : Entitas.ReactiveSystem<MissionEntity> {
    private readonly System.Collections.Generic.List<IMissionTypeListener> _listenerBuffer;
    public MissionTypeEventSystem(Contexts contexts) : base(contexts.mission) {
        _listenerBuffer = new System.Collections.Generic.List<IMissionTypeListener>();
    }
    protected override Entitas.ICollector<MissionEntity> GetTrigger(Entitas.IContext<MissionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<MissionEntity>(context, new Entitas.TriggerOnEvent<MissionEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<MissionEntity>(MissionMatcher.MissionType)});
    }
    protected override bool Filter(MissionEntity entity) {
        // Requiring both components keeps Execute from reading missionType or missionTypeListener
        // on an entity that lacks one of them.
        return entity.hasMissionType && entity.hasMissionTypeListener;
    }
    protected override void Execute(System.Collections.Generic.List<MissionEntity> entities) {
        foreach (MissionEntity e in entities) {
            MissionTypeComponent component = e.missionType;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.missionTypeListener.value);
            foreach (IMissionTypeListener listener in _listenerBuffer) {
                listener.OnMissionType(e, component.value);
            }
        }
    }
}
