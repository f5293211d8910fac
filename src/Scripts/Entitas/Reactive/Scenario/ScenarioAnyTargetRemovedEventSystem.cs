/*
 * Broadcasts the removal of a target component from any scenario entity to every listener on
 * entities in the any-target-removed listener group. An entity collected on removal is reported
 * only if it still lacks the target when the system runs, so a removal followed by a re-add before
 * execution produces no call.
 */
using Entitas;

public sealed class ScenarioAnyTargetRemovedEventSystem : ReactiveSystem<ScenarioEntity> {

    readonly IGroup<ScenarioEntity> _listeners;
    readonly System.Collections.Generic.List<ScenarioEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IScenarioAnyTargetRemovedListener> _listenerBuffer;

    public ScenarioAnyTargetRemovedEventSystem(Contexts contexts) : base(contexts.scenario) {
        _listeners = contexts.scenario.GetGroup(ScenarioMatcher.ScenarioAnyTargetRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<ScenarioEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IScenarioAnyTargetRemovedListener>();
    }

    protected override ICollector<ScenarioEntity> GetTrigger(IContext<ScenarioEntity> context) {
        return context.CreateCollector(ScenarioMatcher.Target.Removed());
    }

    protected override bool Filter(ScenarioEntity entity) {
        return !entity.hasTarget;
    }

    protected override void Execute(System.Collections.Generic.List<ScenarioEntity> entities) {
        foreach (var e in entities) {
            // The group is read again for each removed entity, so listener entities that join or
            // leave during callbacks take effect for the next one.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.scenarioAnyTargetRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyTargetRemoved(e);
                }
            }
        }
    }
}
