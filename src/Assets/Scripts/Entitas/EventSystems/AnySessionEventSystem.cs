/// <summary>
/// Passes game entities that gain the Session flag to IAnySessionListener subscribers stored on
/// other game entities. The collector gathers the flagged entities between runs, Filter drops any
/// whose flag was cleared before Execute, and Execute hands each survivor to every listener in
/// every AnySessionListener list. The buffers are allocated once and reused on each run.
/// </summary>
public sealed class AnySessionEventSystem : Entitas.ReactiveSystem<GameEntity> {

    readonly Entitas.IGroup<GameEntity> _listeners;
    readonly System.Collections.Generic.List<GameEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnySessionListener> _listenerBuffer;

    public AnySessionEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnySessionListener);
        _entityBuffer = new System.Collections.Generic.List<GameEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnySessionListener>();
    }

    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<GameEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<GameEntity>(GameMatcher.Session));
    }

    protected override bool Filter(GameEntity entity) {
        // Between collection and Execute the flag may be unset again; such entities are skipped.
        return entity.isSession;
    }

    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (var e in entities) {
            // GetEntities fills _entityBuffer with a snapshot, so entities joining or leaving the
            // listener group during callbacks do not break this loop.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Iterating a copy lets a listener subscribe or unsubscribe inside its callback
                // without modifying the list being enumerated, which would throw.
                _listenerBuffer.AddRange(listenerEntity.anySessionListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySession(e);
                }
            }
        }
    }
}
