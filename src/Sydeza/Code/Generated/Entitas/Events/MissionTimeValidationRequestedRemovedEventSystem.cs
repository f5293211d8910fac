/// <summary>
/// Notifies the listeners on a mission entity when its TimeValidationRequested flag is cleared. The
/// flag is a tag without data, so its presence is read through isTimeValidationRequested instead of
/// a has-property, and listeners get just the entity.
/// </summary>
public sealed class MissionTimeValidationRequestedRemovedEventSystem : Entitas.ReactiveSystem<MissionEntity> {
    private readonly System.Collections.Generic.List<IMissionTimeValidationRequestedRemovedListener> _listenerBuffer;
    public MissionTimeValidationRequestedRemovedEventSystem(Contexts contexts) : base(contexts.mission) {
        _listenerBuffer = new System.Collections.Generic.List<IMissionTimeValidationRequestedRemovedListener>();
    }
    protected override Entitas.ICollector<MissionEntity> GetTrigger(Entitas.IContext<MissionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<MissionEntity>(context, new Entitas.TriggerOnEvent<MissionEntity>[]{Entitas.TriggerOnEventMatcherExtension.Removed<MissionEntity>(MissionMatcher.TimeValidationRequested)});
    }
    protected override bool Filter(MissionEntity entity) {
        // An entity whose flag was set again before this run is left out, as is one that has no
        // listener component for this event.
        return !entity.isTimeValidationRequested && entity.hasMissionTimeValidationRequestedRemovedListener;
    }
    protected override void Execute(System.Collections.Generic.List<MissionEntity> entities) {
        foreach (MissionEntity e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.missionTimeValidationRequestedRemovedListener.value);
            foreach (IMissionTimeValidationRequestedRemovedListener listener in _listenerBuffer) {
                listener.OnTimeValidationRequestedRemoved(e);
            }
        }
    }
}
