/*
 * Calls a game entity's player listeners when the entity is flagged as the player. Only the entity
 * is passed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GamePlayerEventSystem : ReactiveSystem<GameEntity> {
    readonly List<IGamePlayerListener> _listenerBuffer;

    public GamePlayerEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGamePlayerListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Player.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // An entity flagged before it has any listeners is dropped here and isn't notified when
        // listeners are attached afterwards.
        return entity.isPlayer && entity.hasGamePlayerListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.gamePlayerListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPlayer(e);
            }
        }
    }
}
