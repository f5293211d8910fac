/// <summary>
/// Passes each game entity that gains TimeToStartGame, with its value, to every any-listener.
/// Filter rechecks the component. Then, for each entity, all listener entities in the group are
/// visited and each of their listeners is called with the same value.
/// </summary>
public sealed class AnyTimeToStartGameEventSystem : Entitas.ReactiveSystem<GameEntity> {

    readonly Entitas.IGroup<GameEntity> _listeners;
    readonly System.Collections.Generic.List<GameEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyTimeToStartGameListener> _listenerBuffer;

    public AnyTimeToStartGameEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyTimeToStartGameListener);
        _entityBuffer = new System.Collections.Generic.List<GameEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyTimeToStartGameListener>();
    }

    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<GameEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<GameEntity>(GameMatcher.TimeToStartGame));
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasTimeToStartGame;
    }

    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (var e in entities) {
            // Read once before the loops, so every listener gets this entity's value.
            var component = e.timeToStartGame;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // Cleared and refilled per listener entity, so the copy stays stable if a callback
                // edits its listeners.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyTimeToStartGameListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyTimeToStartGame(e, component.value);
                }
            }
        }
    }
}
