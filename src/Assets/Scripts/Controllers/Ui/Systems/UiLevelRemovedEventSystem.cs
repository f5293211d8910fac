/// <summary>
/// When a UI entity loses its Level component, this system calls the level-removed listeners on
/// that same entity. Filter rejects the entity if a Level is present again at run time or it has no
/// level-removed listener component. For example, removing Level and adding it back before the run
/// sends no OnLevelRemoved. Listeners are copied into a reused buffer first.
/// </summary>
public sealed class UiLevelRemovedEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly System.Collections.Generic.List<IUiLevelRemovedListener> _listenerBuffer;

    public UiLevelRemovedEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new System.Collections.Generic.List<IUiLevelRemovedListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Removed(UiMatcher.Level));
    }

    protected override bool Filter(UiEntity entity) {
        return !entity.hasLevel && entity.hasUiLevelRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.uiLevelRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLevelRemoved(e);
            }
        }
    }
}
