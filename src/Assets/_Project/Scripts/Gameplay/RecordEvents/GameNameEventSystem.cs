/*
 * Sends a game entity's name value to the listeners registered on that entity when its name
 * component is added or replaced.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameNameEventSystem : ReactiveSystem<GameEntity> {
    readonly List<IGameNameListener> _listenerBuffer;

    public GameNameEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGameNameListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Name.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // An entity that was named before any listener was attached is filtered out here and isn't
        // replayed later.
        return entity.hasName && entity.hasGameNameListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.name;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.gameNameListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnName(e, component.value);
            }
        }
    }
}
