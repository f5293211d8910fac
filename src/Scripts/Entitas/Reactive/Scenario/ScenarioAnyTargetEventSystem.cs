/*
 * Broadcasts a target component being added to any scenario entity to every listener held by
 * entities in the any-target listener group, and passes the triggering entity and the target
 * value. Filter only requires the target to still be present, so the triggering entity needs no
 * listener of its own.
 */
using Entitas;

public sealed class ScenarioAnyTargetEventSystem : ReactiveSystem<ScenarioEntity> {

    readonly IGroup<ScenarioEntity> _listeners;
    readonly System.Collections.Generic.List<ScenarioEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IScenarioAnyTargetListener> _listenerBuffer;

    public ScenarioAnyTargetEventSystem(Contexts contexts) : base(contexts.scenario) {
        _listeners = contexts.scenario.GetGroup(ScenarioMatcher.ScenarioAnyTargetListener);
        _entityBuffer = new System.Collections.Generic.List<ScenarioEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IScenarioAnyTargetListener>();
    }

    protected override ICollector<ScenarioEntity> GetTrigger(IContext<ScenarioEntity> context) {
        return context.CreateCollector(ScenarioMatcher.Target.Added());
    }

    protected override bool Filter(ScenarioEntity entity) {
        return entity.hasTarget;
    }

    protected override void Execute(System.Collections.Generic.List<ScenarioEntity> entities) {
        foreach (var e in entities) {
            // The component is read once per triggering entity, so all listener entities see the
            // same value.
            var component = e.target;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                // Clearing the buffer for each listener entity keeps one entity's listeners from
                // being called again on behalf of the next.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.scenarioAnyTargetListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyTarget(e, component.value);
                }
            }
        }
    }
}
