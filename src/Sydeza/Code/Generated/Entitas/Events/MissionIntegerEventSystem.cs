/// <summary>
/// Reacts to an Integer component being added or replaced on a mission entity by calling each
/// listener held in that entity's own MissionIntegerListener component with the new value. The
/// ReactiveSystem base collects matching entities through GetTrigger, re-checks them with Filter,
/// and passes the remaining ones to Execute.
/// </summary>
public sealed class MissionIntegerEventSystem : Entitas.ReactiveSystem<MissionEntity> {
    private readonly System.Collections.Generic.List<IMissionIntegerListener> _listenerBuffer;
    public MissionIntegerEventSystem(Contexts contexts) : base(contexts.mission) {
        _listenerBuffer = new System.Collections.Generic.List<IMissionIntegerListener>();
    }
    protected override Entitas.ICollector<MissionEntity> GetTrigger(Entitas.IContext<MissionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<MissionEntity>(context, new Entitas.TriggerOnEvent<MissionEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<MissionEntity>(MissionMatcher.Integer)});
    }
    protected override bool Filter(MissionEntity entity) {
        // Entities whose Integer was removed again before this run, or that carry no listener
        // component, are dropped here.
        return entity.hasInteger && entity.hasMissionIntegerListener;
    }
    protected override void Execute(System.Collections.Generic.List<MissionEntity> entities) {
        foreach (MissionEntity e in entities) {
            IntegerComponent component = e.integer;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.missionIntegerListener.value);
            foreach (IMissionIntegerListener listener in _listenerBuffer) {
                listener.OnInteger(e, component.value);
            }
        }
    }
}
