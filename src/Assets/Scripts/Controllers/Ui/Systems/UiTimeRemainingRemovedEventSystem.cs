/// <summary>
/// When a UI entity loses its TimeRemaining component, this system calls the time-remaining-removed
/// listeners on that same entity. Filter requires TimeRemaining to still be absent at run time and
/// the removed-listener component to be present. For example, removing TimeRemaining and adding it
/// back before the run produces no call. Only the entity is passed. Listeners are copied into a
/// reused buffer before each OnTimeRemainingRemoved call.
/// </summary>
public sealed class UiTimeRemainingRemovedEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly System.Collections.Generic.List<IUiTimeRemainingRemovedListener> _listenerBuffer;

    public UiTimeRemainingRemovedEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new System.Collections.Generic.List<IUiTimeRemainingRemovedListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Removed(UiMatcher.TimeRemaining));
    }

    protected override bool Filter(UiEntity entity) {
        return !entity.hasTimeRemaining && entity.hasUiTimeRemainingRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.uiTimeRemainingRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeRemainingRemoved(e);
            }
        }
    }
}
