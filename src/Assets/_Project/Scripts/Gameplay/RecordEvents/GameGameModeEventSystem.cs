/*
 * Delivers a game entity's game-mode value to the listeners attached to it whenever the mode
 * component is added or replaced.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameGameModeEventSystem : ReactiveSystem<GameEntity> {
    readonly List<IGameGameModeListener> _listenerBuffer;

    public GameGameModeEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGameGameModeListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.GameMode.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Several mode changes before one Execute collapse into a single call, which carries the
        // mode held at that moment.
        return entity.hasGameMode && entity.hasGameGameModeListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.gameMode;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.gameGameModeListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnGameMode(e, component.value);
            }
        }
    }
}
