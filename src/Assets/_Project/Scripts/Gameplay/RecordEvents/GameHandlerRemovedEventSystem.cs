/*
 * Notifies a game entity's handler-removed listeners when its handler component is removed. No
 * value is passed because the component is already gone.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameHandlerRemovedEventSystem : ReactiveSystem<GameEntity> {
    readonly List<IGameHandlerRemovedListener> _listenerBuffer;

    public GameHandlerRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGameHandlerRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Handler.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // Drops entities that received a new handler before Execute ran, so listeners only hear
        // about a handler that is still absent.
        return !entity.hasHandler && entity.hasGameHandlerRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.gameHandlerRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnHandlerRemoved(e);
            }
        }
    }
}
