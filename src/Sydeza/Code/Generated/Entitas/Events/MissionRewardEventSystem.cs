/// <summary>
/// Forwards a mission entity's reward to the listeners stored on that same entity each time its
/// MissionReward component is added or replaced. The ReactiveSystem base collects the changes and
/// calls Execute with the entities that pass Filter.
/// </summary>
public sealed class MissionRewardEventSystem : Entitas.ReactiveSystem<MissionEntity> {
    private readonly System.Collections.Generic.List<IMissionRewardListener> _listenerBuffer;
    public MissionRewardEventSystem(Contexts contexts) : base(contexts.mission) {
        _listenerBuffer = new System.Collections.Generic.List<IMissionRewardListener>();
    }
    protected override Entitas.ICollector<MissionEntity> GetTrigger(Entitas.IContext<MissionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<MissionEntity>(context, new Entitas.TriggerOnEvent<MissionEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<MissionEntity>(MissionMatcher.MissionReward)});
    }
    protected override bool Filter(MissionEntity entity) {
        // Both components must still be present at execution time; an entity whose listener list
        // is empty passes but triggers no calls.
        return entity.hasMissionReward && entity.hasMissionRewardListener;
    }
    protected override void Execute(System.Collections.Generic.List<MissionEntity> entities) {
        foreach (MissionEntity e in entities) {
            MissionRewardComponent component = e.missionReward;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.missionRewardListener.value);
            foreach (IMissionRewardListener listener in _listenerBuffer) {
                listener.OnMissionReward(e, component.value);
            }
        }
    }
}
