/// <summary>
/// When a UI entity loses its PointTarget component, this system calls the point-target-removed
/// listeners on that same entity. Filter requires the component to still be absent at run time and
/// the removed-listener component to be present. For example, removing and re-adding PointTarget
/// between runs produces no call. Only the entity is passed. Listeners are copied into a reused
/// buffer first.
/// </summary>
public sealed class UiPointTargetRemovedEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly System.Collections.Generic.List<IUiPointTargetRemovedListener> _listenerBuffer;

    public UiPointTargetRemovedEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new System.Collections.Generic.List<IUiPointTargetRemovedListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Removed(UiMatcher.PointTarget));
    }

    protected override bool Filter(UiEntity entity) {
        return !entity.hasPointTarget && entity.hasUiPointTargetRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.uiPointTargetRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPointTargetRemoved(e);
            }
        }
    }
}
