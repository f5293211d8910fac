/*
 * Tells the listeners stored on a scenario entity that its time-remaining component was removed. A
 * collected entity is reported only when the component is still missing and it carries a
 * removed-listener component.
 */
using Entitas;

public sealed class ScenarioTimeRemainingRemovedEventSystem : ReactiveSystem<ScenarioEntity> {

    readonly System.Collections.Generic.List<IScenarioTimeRemainingRemovedListener> _listenerBuffer;

    public ScenarioTimeRemainingRemovedEventSystem(Contexts contexts) : base(contexts.scenario) {
        _listenerBuffer = new System.Collections.Generic.List<IScenarioTimeRemainingRemovedListener>();
    }

    protected override ICollector<ScenarioEntity> GetTrigger(IContext<ScenarioEntity> context) {
        return context.CreateCollector(ScenarioMatcher.TimeRemaining.Removed());
    }

    protected override bool Filter(ScenarioEntity entity) {
        return !entity.hasTimeRemaining && entity.hasScenarioTimeRemainingRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<ScenarioEntity> entities) {
        foreach (var e in entities) {
            // Without this Clear the buffer would still hold the previous entity's listeners, and
            // they would be called again for this entity.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.scenarioTimeRemainingRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeRemainingRemoved(e);
            }
        }
    }
}
