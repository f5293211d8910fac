/// <summary>
/// Tells every any-listener when a game entity loses TimeToStartGame. Removal events are collected,
/// and Filter keeps only entities that still lack the component at run time. Each one reaches every
/// listener on every listener entity with no value, since the component is gone.
/// </summary>
public sealed class AnyTimeToStartGameRemovedEventSystem : Entitas.ReactiveSystem<GameEntity> {

    readonly Entitas.IGroup<GameEntity> _listeners;
    readonly System.Collections.Generic.List<GameEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyTimeToStartGameRemovedListener> _listenerBuffer;

    public AnyTimeToStartGameRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyTimeToStartGameRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<GameEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyTimeToStartGameRemovedListener>();
    }

    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<GameEntity>(context, Entitas.TriggerOnEventMatcherExtension.Removed<GameEntity>(GameMatcher.TimeToStartGame));
    }

    protected override bool Filter(GameEntity entity) {
        // If TimeToStartGame was added back before the run, the removal is not reported.
        return !entity.hasTimeToStartGame;
    }

    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // Listeners run from a copy, so they may unsubscribe while being notified.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyTimeToStartGameRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyTimeToStartGameRemoved(e);
                }
            }
        }
    }
}
