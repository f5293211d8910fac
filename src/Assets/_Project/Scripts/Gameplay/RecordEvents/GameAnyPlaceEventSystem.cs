/*
 * Broadcasts each place value added to any game entity to all listeners held by entities in the
 * place-any listener group, passing the placed entity and its value.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameAnyPlaceEventSystem : ReactiveSystem<GameEntity> {
    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IGameAnyPlaceListener> _listenerBuffer;

    public GameAnyPlaceEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.GameAnyPlaceListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IGameAnyPlaceListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Place.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Only the place component is checked, because listeners sit on separate entities and
        // there is nothing else to require.
        return entity.hasPlace;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.place;
            // GetEntities refills the shared buffer for each placed entity, so listener entities
            // added or removed by a callback only take effect from the next placed entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.gameAnyPlaceListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyPlace(e, component.value);
                }
            }
        }
    }
}
