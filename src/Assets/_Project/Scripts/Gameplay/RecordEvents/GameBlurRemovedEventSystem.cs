/*
 * Calls a game entity's blur-removed listeners once its blur flag is cleared, mirroring the
 * blur-set event.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameBlurRemovedEventSystem : ReactiveSystem<GameEntity> {
    readonly List<IGameBlurRemovedListener> _listenerBuffer;

    public GameBlurRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGameBlurRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Blur.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // Skips entities whose flag was set again before Execute, as well as those that carry no
        // removal listener.
        return !entity.isBlur && entity.hasGameBlurRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The buffer is shared across entities and cleared first, so entries from the previous
            // entity aren't notified again.
            _listenerBuffer.AddRange(e.gameBlurRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnBlurRemoved(e);
            }
        }
    }
}
