/*
 * Calls a game entity's blur listeners when its blur flag is set, passing only the entity because
 * the flag holds no data.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameBlurEventSystem : ReactiveSystem<GameEntity> {
    readonly List<IGameBlurListener> _listenerBuffer;

    public GameBlurEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGameBlurListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Blur.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Both checks happen at Execute time, so a flag that is set and then cleared within one
        // cycle reaches no listener.
        return entity.isBlur && entity.hasGameBlurListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.gameBlurListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnBlur(e);
            }
        }
    }
}
