/*
 * Broadcasts each game entity that becomes finished to every listener on every entity that holds a
 * finished-any listener component, not only to listeners on the finished entity itself. The
 * listener group is fetched once in the constructor, and the context keeps it current afterwards.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameAnyFinishedEventSystem : ReactiveSystem<GameEntity> {
    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IGameAnyFinishedListener> _listenerBuffer;

    public GameAnyFinishedEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.GameAnyFinishedListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IGameAnyFinishedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Finished.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isFinished;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // The group is snapshotted for each event. For example, two finished entities and
            // three listener entities give six passes of the inner loop.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.gameAnyFinishedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyFinished(e);
                }
            }
        }
    }
}
