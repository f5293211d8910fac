/// <summary>
/// When a UI entity gains a GameMode component, this system passes the mode value to listeners on
/// that same entity. Filter requires both the component and a game-mode listener component to be
/// present at run time. The value is read once, when the system runs, and every listener gets that
/// same value. Listeners are iterated from a reused copy of the entity's list.
/// </summary>
public sealed class UiGameModeEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly System.Collections.Generic.List<IUiGameModeListener> _listenerBuffer;

    public UiGameModeEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new System.Collections.Generic.List<IUiGameModeListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(UiMatcher.GameMode));
    }

    protected override bool Filter(UiEntity entity) {
        return entity.hasGameMode && entity.hasUiGameModeListener;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            var component = e.gameMode;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.uiGameModeListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnGameMode(e, component.value);
            }
        }
    }
}
