/// <summary>
/// Calls every listener on a Ua entity when its AnnouncersDisabled flag is set, passing only the
/// entity since the flag has no payload. The collector watches the ua context for the flag being
/// added. Filter checks at run time that the flag is still set and a listener component exists.
/// Listeners are copied into a reused buffer before dispatch, so a callback can unsubscribe without
/// upsetting the loop.
/// </summary>
public sealed class AnnouncersDisabledEventSystem : Entitas.ReactiveSystem<UaEntity> {
    private readonly System.Collections.Generic.List<IAnnouncersDisabledListener> _listenerBuffer;
    public AnnouncersDisabledEventSystem(Contexts contexts) : base(contexts.ua) {
        _listenerBuffer = new System.Collections.Generic.List<IAnnouncersDisabledListener>();
    }
    protected override Entitas.ICollector<UaEntity> GetTrigger(Entitas.IContext<UaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<UaEntity>(context, new Entitas.TriggerOnEvent<UaEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<UaEntity>(UaMatcher.AnnouncersDisabled)});
    }
    protected override bool Filter(UaEntity entity) {
        return entity.isAnnouncersDisabled && entity.hasAnnouncersDisabledListener;
    }
    protected override void Execute(System.Collections.Generic.List<UaEntity> entities) {
        foreach (UaEntity entity in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.announcersDisabledListener.value);
            foreach (IAnnouncersDisabledListener listener in _listenerBuffer) {
                listener.OnAnnouncersDisabled(entity);
            }
        }
    }
}
