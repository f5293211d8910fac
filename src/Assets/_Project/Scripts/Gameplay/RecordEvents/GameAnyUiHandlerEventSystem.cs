/*
 * Notifies every entity in the ui-handler-any listener group, through each of its listeners,
 * whenever any game entity gains or replaces its ui handler, passing that entity and the handler.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameAnyUiHandlerEventSystem : ReactiveSystem<GameEntity> {
    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IGameAnyUiHandlerListener> _listenerBuffer;

    public GameAnyUiHandlerEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.GameAnyUiHandlerListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IGameAnyUiHandlerListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.UiHandler.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasUiHandler;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.uiHandler;
            // The group is copied into _entityBuffer for each changed entity, so the list of
            // listener entities can't shift while callbacks run.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // All listeners of one listener entity are copied before any of them is called,
                // and the buffer is reused for the next listener entity.
                _listenerBuffer.AddRange(listenerEntity.gameAnyUiHandlerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyUiHandler(e, component.handler);
                }
            }
        }
    }
}
