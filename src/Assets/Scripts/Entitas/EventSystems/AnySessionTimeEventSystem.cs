/// <summary>
/// Passes game entities whose SessionTime component is added, or replaced, since Entitas raises an
/// added event on replace, to IAnySessionTimeListener subscribers on other game entities. Filter
/// keeps only entities that still hold the component at Execute time. Each listener receives the
/// entity and its SessionTime value. For example, 2 collected entities, 3 listener entities and 2
/// listeners each make 2 × 3 × 2 = 12 callbacks.
/// </summary>
public sealed class AnySessionTimeEventSystem : Entitas.ReactiveSystem<GameEntity> {

    readonly Entitas.IGroup<GameEntity> _listeners;
    readonly System.Collections.Generic.List<GameEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnySessionTimeListener> _listenerBuffer;

    public AnySessionTimeEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnySessionTimeListener);
        _entityBuffer = new System.Collections.Generic.List<GameEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnySessionTimeListener>();
    }

    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<GameEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<GameEntity>(GameMatcher.SessionTime));
    }

    protected override bool Filter(GameEntity entity) {
        // Drops entities whose SessionTime was removed after being collected.
        return entity.hasSessionTime;
    }

    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (var e in entities) {
            // The component is read once per entity, before any listener runs.
            var component = e.sessionTime;
            // The listener group is snapshotted again for each collected entity, so a listener
            // entity added during an earlier callback is included.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copying the list lets callbacks change the subscriptions without disturbing this
                // enumeration.
                _listenerBuffer.AddRange(listenerEntity.anySessionTimeListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySessionTime(e, component.value);
                }
            }
        }
    }
}
