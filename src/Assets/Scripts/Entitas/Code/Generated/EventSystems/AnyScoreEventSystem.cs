/// <summary>
/// Announces each addition of Score on a pursuit entity to all any-listeners in the pursuit
/// context. The collector queues additions and Filter discards entities that lost the component.
/// Execute reads the component once per entity and passes its value, with the entity, to every
/// listener on every AnyScoreListener entity.
/// </summary>
public sealed class AnyScoreEventSystem : Entitas.ReactiveSystem<PursuitEntity> {
    readonly Entitas.IGroup<PursuitEntity> _listeners;
    readonly System.Collections.Generic.List<PursuitEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyScoreListener> _listenerBuffer;

    public AnyScoreEventSystem(Contexts contexts) : base(contexts.pursuit) {
        _listeners = contexts.pursuit.GetGroup(PursuitMatcher.AnyScoreListener);
        _entityBuffer = new System.Collections.Generic.List<PursuitEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyScoreListener>();
    }

    protected override Entitas.ICollector<PursuitEntity> GetTrigger(Entitas.IContext<PursuitEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(PursuitMatcher.Score));
    }

    protected override bool Filter(PursuitEntity entity) {
        // Score may have been removed after the entity was collected, so the component is checked
        // again.
        return entity.hasScore;
    }

    protected override void Execute(System.Collections.Generic.List<PursuitEntity> entities) {
        foreach (var e in entities) {
            var component = e.score;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // If two entities gain Score while three listeners are registered in total,
                // OnAnyScore runs six times, once for each pair.
                _listenerBuffer.AddRange(listenerEntity.anyScoreListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyScore(e, component.value);
                }
            }
        }
    }
}
