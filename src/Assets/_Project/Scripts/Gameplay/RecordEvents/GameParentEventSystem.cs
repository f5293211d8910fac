/*
 * Forwards parent changes on a game entity to its own parent listeners, passing the new parent
 * value together with the worldPositionStays flag from the same component.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameParentEventSystem : ReactiveSystem<GameEntity> {
    readonly List<IGameParentListener> _listenerBuffer;

    public GameParentEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGameParentListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Parent.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasParent && entity.hasGameParentListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.parent;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.gameParentListener.value);
            foreach (var listener in _listenerBuffer) {
                // Both arguments come from a single component read, so the parent and its flag
                // always belong to the same change.
                listener.OnParent(e, component.value, component.worldPositionStays);
            }
        }
    }
}
