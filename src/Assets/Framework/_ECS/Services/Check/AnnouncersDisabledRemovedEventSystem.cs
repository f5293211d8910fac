/// <summary>
/// Notifies a Ua entity's removal listeners that its AnnouncersDisabled flag has been cleared. The
/// collector records the flag's removal. Filter passes only entities whose flag is still off when
/// the system runs and that hold a removal-listener component, so switching the flag back on before
/// then produces no call. Listeners receive just the entity. They are called over a reused buffer
/// copy, so one may unsubscribe safely during dispatch.
/// </summary>
public sealed class AnnouncersDisabledRemovedEventSystem : Entitas.ReactiveSystem<UaEntity> {
    private readonly System.Collections.Generic.List<IAnnouncersDisabledRemovedListener> _listenerBuffer;
    public AnnouncersDisabledRemovedEventSystem(Contexts contexts) : base(contexts.ua) {
        _listenerBuffer = new System.Collections.Generic.List<IAnnouncersDisabledRemovedListener>();
    }
    protected override Entitas.ICollector<UaEntity> GetTrigger(Entitas.IContext<UaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<UaEntity>(context, new Entitas.TriggerOnEvent<UaEntity>[]{Entitas.TriggerOnEventMatcherExtension.Removed<UaEntity>(UaMatcher.AnnouncersDisabled)});
    }
    protected override bool Filter(UaEntity entity) {
        return !entity.isAnnouncersDisabled && entity.hasAnnouncersDisabledRemovedListener;
    }
    protected override void Execute(System.Collections.Generic.List<UaEntity> entities) {
        foreach (UaEntity entity in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.announcersDisabledRemovedListener.value);
            foreach (IAnnouncersDisabledRemovedListener listener in _listenerBuffer) {
                listener.OnAnnouncersDisabledRemoved(entity);
            }
        }
    }
}
