/*
 * Passes the rank stored in a game entity's mode-locked component to that entity's listeners each
 * time the component is added or replaced.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameModeLockedEventSystem : ReactiveSystem<GameEntity> {
    readonly List<IGameModeLockedListener> _listenerBuffer;

    public GameModeLockedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGameModeLockedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.GameModeLocked.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasGameModeLocked && entity.hasGameModeLockedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.gameModeLocked;
            _listenerBuffer.Clear();
            // Copying first means a listener can unsubscribe itself inside OnGameModeLocked
            // without disturbing the loop.
            _listenerBuffer.AddRange(e.gameModeLockedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnGameModeLocked(e, component.rank);
            }
        }
    }
}
