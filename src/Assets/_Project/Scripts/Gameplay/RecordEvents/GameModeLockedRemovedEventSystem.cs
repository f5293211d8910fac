/*
 * Signals a game entity's mode-locked-removed listeners when the mode-locked component is removed.
 * Listeners receive only the entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameModeLockedRemovedEventSystem : ReactiveSystem<GameEntity> {
    readonly List<IGameModeLockedRemovedListener> _listenerBuffer;

    public GameModeLockedRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGameModeLockedRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.GameModeLocked.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // If the component was added back before Execute, the entity still counts as locked and is
        // skipped.
        return !entity.hasGameModeLocked && entity.hasGameModeLockedRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Reusing the buffer avoids allocating a new list for each removal event.
            _listenerBuffer.AddRange(e.gameModeLockedRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnGameModeLockedRemoved(e);
            }
        }
    }
}
