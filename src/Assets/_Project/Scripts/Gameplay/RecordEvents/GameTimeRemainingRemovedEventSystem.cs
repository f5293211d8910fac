/*
 * Notifies a game entity's time-remaining-removed listeners when its time-remaining component is
 * removed. It pairs with the added-or-replaced event for the same component.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameTimeRemainingRemovedEventSystem : ReactiveSystem<GameEntity> {
    readonly List<IGameTimeRemainingRemovedListener> _listenerBuffer;

    public GameTimeRemainingRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGameTimeRemainingRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.TimeRemaining.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // Requires the component to still be missing at Execute time, so a removal followed by a
        // fresh add in the same cycle notifies nothing here.
        return !entity.hasTimeRemaining && entity.hasGameTimeRemainingRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.gameTimeRemainingRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeRemainingRemoved(e);
            }
        }
    }
}
