/*
 * Reports a game entity's ads result to the listeners stored on that entity as soon as the result
 * component is added, passing its value.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameAdsResultEventSystem : ReactiveSystem<GameEntity> {
    readonly List<IGameAdsResultListener> _listenerBuffer;

    public GameAdsResultEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGameAdsResultListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.AdsResult.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Entities that gained a result but never registered a listener are dropped here and don't
        // reach Execute.
        return entity.hasAdsResult && entity.hasGameAdsResultListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.adsResult;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.gameAdsResultListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnAdsResult(e, component.value);
            }
        }
    }
}
