/*
 * Broadcasts each scenario entity that gains the finished flag to every listener on every entity
 * that has the any-finished listener component, not just to listeners on the finished entity. The
 * group tracks those listener entities, and Execute pairs each finished entity with each of them.
 * For example, two finished entities and three listener entities with one listener each give six
 * calls.
 */
using Entitas;

public sealed class ScenarioAnyFinishedEventSystem : ReactiveSystem<ScenarioEntity> {

    readonly IGroup<ScenarioEntity> _listeners;
    readonly System.Collections.Generic.List<ScenarioEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IScenarioAnyFinishedListener> _listenerBuffer;

    public ScenarioAnyFinishedEventSystem(Contexts contexts) : base(contexts.scenario) {
        _listeners = contexts.scenario.GetGroup(ScenarioMatcher.ScenarioAnyFinishedListener);
        _entityBuffer = new System.Collections.Generic.List<ScenarioEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IScenarioAnyFinishedListener>();
    }

    protected override ICollector<ScenarioEntity> GetTrigger(IContext<ScenarioEntity> context) {
        return context.CreateCollector(ScenarioMatcher.Finished.Added());
    }

    protected override bool Filter(ScenarioEntity entity) {
        return entity.isFinished;
    }

    protected override void Execute(System.Collections.Generic.List<ScenarioEntity> entities) {
        foreach (var e in entities) {
            // For each finished entity, GetEntities refills the reused entity buffer with the
            // group's current members.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.scenarioAnyFinishedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyFinished(e);
                }
            }
        }
    }
}
