/*
 * Forwards each newly added game notification in the game context to all listeners, passing the
 * entity and the notification's value. Collected entities are checked again, then every listener
 * of every listener entity is called once per entity.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AnyGameNotificationEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IAnyGameNotificationListener> _listenerBuffer;

    public AnyGameNotificationEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyGameNotificationListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IAnyGameNotificationListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.GameNotification.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Only entities still holding the notification when this runs are reported.
        return entity.hasGameNotification;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // Read once per entity, so all its listeners get the value from the same component.
            var gameNotification = e.gameNotification;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are copied before calling, so one that unsubscribes in its callback
                // does not change the list being walked.
                _listenerBuffer.AddRange(listenerEntity.anyGameNotificationListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyGameNotification(e, gameNotification.value);
                }
            }
        }
    }
}
