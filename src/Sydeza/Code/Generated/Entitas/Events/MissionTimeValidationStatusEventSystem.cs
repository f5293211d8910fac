/// <summary>
/// Delivers a mission entity's time validation status to the listeners registered on that entity
/// each time the TimeValidationStatus component is added or replaced. The collector from GetTrigger
/// gathers the entities, Filter re-checks them, and Execute handles the rest.
/// </summary>
public sealed class MissionTimeValidationStatusEventSystem : Entitas.ReactiveSystem<MissionEntity> {
    private readonly System.Collections.Generic.List<IMissionTimeValidationStatusListener> _listenerBuffer;
    public MissionTimeValidationStatusEventSystem(Contexts contexts) : base(contexts.mission) {
        _listenerBuffer = new System.Collections.Generic.List<IMissionTimeValidationStatusListener>();
    }
    protected override Entitas.ICollector<MissionEntity> GetTrigger(Entitas.IContext<MissionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<MissionEntity>(context, new Entitas.TriggerOnEvent<MissionEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<MissionEntity>(MissionMatcher.TimeValidationStatus)});
    }
    protected override bool Filter(MissionEntity entity) {
        return entity.hasTimeValidationStatus && entity.hasMissionTimeValidationStatusListener;
    }
    protected override void Execute(System.Collections.Generic.List<MissionEntity> entities) {
        foreach (MissionEntity e in entities) {
            TimeValidationStatusComponent component = e.timeValidationStatus;
            _listenerBuffer.Clear();
            // Listeners run from this snapshot one after another in list order, so a callback that
            // edits the entity's listener list affects only the next notification.
            _listenerBuffer.AddRange(e.missionTimeValidationStatusListener.value);
            foreach (IMissionTimeValidationStatusListener listener in _listenerBuffer) {
                listener.OnTimeValidationStatus(e, component.value);
            }
        }
    }
}
