/*
 * Reports a game entity's remaining-time value to that entity's listeners whenever the
 * time-remaining component is added or replaced.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameTimeRemainingEventSystem : ReactiveSystem<GameEntity> {
    readonly List<IGameTimeRemainingListener> _listenerBuffer;

    public GameTimeRemainingEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGameTimeRemainingListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.TimeRemaining.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Each replacement triggers a call, but several replacements before one Execute produce a
        // single call with the latest value.
        return entity.hasTimeRemaining && entity.hasGameTimeRemainingListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.timeRemaining;
            _listenerBuffer.Clear();
            // The copy keeps iteration stable if a listener detaches during OnTimeRemaining.
            _listenerBuffer.AddRange(e.gameTimeRemainingListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeRemaining(e, component.value);
            }
        }
    }
}
