/// <summary>
/// Pushes a mission entity's remaining time to the listeners on that entity whenever TimeRemaining
/// is added or replaced. Removal of TimeRemaining is reported by a separate system that uses a
/// different listener component.
/// </summary>
public sealed class MissionTimeRemainingEventSystem : Entitas.ReactiveSystem<MissionEntity> {
    private readonly System.Collections.Generic.List<IMissionTimeRemainingListener> _listenerBuffer;
    public MissionTimeRemainingEventSystem(Contexts contexts) : base(contexts.mission) {
        _listenerBuffer = new System.Collections.Generic.List<IMissionTimeRemainingListener>();
    }
    protected override Entitas.ICollector<MissionEntity> GetTrigger(Entitas.IContext<MissionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<MissionEntity>(context, new Entitas.TriggerOnEvent<MissionEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<MissionEntity>(MissionMatcher.TimeRemaining)});
    }
    protected override bool Filter(MissionEntity entity) {
        // If several changes to TimeRemaining were collected before this run, the entity arrives
        // once, and listeners see only the value it holds now.
        return entity.hasTimeRemaining && entity.hasMissionTimeRemainingListener;
    }
    protected override void Execute(System.Collections.Generic.List<MissionEntity> entities) {
        foreach (MissionEntity e in entities) {
            TimeRemainingComponent component = e.timeRemaining;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.missionTimeRemainingListener.value);
            foreach (IMissionTimeRemainingListener listener in _listenerBuffer) {
                listener.OnTimeRemaining(e, component.value);
            }
        }
    }
}
