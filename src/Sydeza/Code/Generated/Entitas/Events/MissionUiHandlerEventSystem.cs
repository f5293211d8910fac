/// <summary>
/// Passes a mission entity's UI handler to the listeners on that entity when the UiHandler
/// component is added or replaced. Unlike the other mission systems here, it forwards the
/// component's handler field rather than a value field.
/// </summary>
public sealed class MissionUiHandlerEventSystem : Entitas.ReactiveSystem<MissionEntity> {
    private readonly System.Collections.Generic.List<IMissionUiHandlerListener> _listenerBuffer;
    public MissionUiHandlerEventSystem(Contexts contexts) : base(contexts.mission) {
        _listenerBuffer = new System.Collections.Generic.List<IMissionUiHandlerListener>();
    }
    protected override Entitas.ICollector<MissionEntity> GetTrigger(Entitas.IContext<MissionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<MissionEntity>(context, new Entitas.TriggerOnEvent<MissionEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<MissionEntity>(MissionMatcher.UiHandler)});
    }
    protected override bool Filter(MissionEntity entity) {
        // Entities missing either the handler or the listener component at run time are skipped
        // without notification.
        return entity.hasUiHandler && entity.hasMissionUiHandlerListener;
    }
    protected override void Execute(System.Collections.Generic.List<MissionEntity> entities) {
        foreach (MissionEntity e in entities) {
            UiHandlerComponent component = e.uiHandler;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.missionUiHandlerListener.value);
            foreach (IMissionUiHandlerListener listener in _listenerBuffer) {
                listener.OnUiHandler(e, component.handler);
            }
        }
    }
}
