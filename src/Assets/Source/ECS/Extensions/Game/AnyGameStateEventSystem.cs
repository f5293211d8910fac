/*
 * Broadcasts each newly added game state in the game context to all listeners, passing the entity
 * and its state. Collected entities are re-checked, then every listener on every listener entity
 * is called once per entity.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AnyGameStateEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IAnyGameStateListener> _listenerBuffer;

    public AnyGameStateEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyGameStateListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IAnyGameStateListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.GameState.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Entities whose game state was removed before this run get no call.
        return entity.hasGameState;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // Read before the loops so each listener sees the state from the same component.
            var gameState = e.gameState;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // A copy, so listeners may unsubscribe during their callback.
                _listenerBuffer.AddRange(listenerEntity.anyGameStateListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyGameState(e, gameState.state);
                }
            }
        }
    }
}
