/*
 * Passes a scenario entity's time-remaining value to the listeners stored on that entity whenever
 * the time-remaining component is added to it. Filter drops entities that lost the component
 * before execution or that hold no listener component.
 */
using Entitas;

public sealed class ScenarioTimeRemainingEventSystem : ReactiveSystem<ScenarioEntity> {

    readonly System.Collections.Generic.List<IScenarioTimeRemainingListener> _listenerBuffer;

    public ScenarioTimeRemainingEventSystem(Contexts contexts) : base(contexts.scenario) {
        _listenerBuffer = new System.Collections.Generic.List<IScenarioTimeRemainingListener>();
    }

    protected override ICollector<ScenarioEntity> GetTrigger(IContext<ScenarioEntity> context) {
        return context.CreateCollector(ScenarioMatcher.TimeRemaining.Added());
    }

    protected override bool Filter(ScenarioEntity entity) {
        return entity.hasTimeRemaining && entity.hasScenarioTimeRemainingListener;
    }

    protected override void Execute(System.Collections.Generic.List<ScenarioEntity> entities) {
        foreach (var e in entities) {
            var component = e.timeRemaining;
            // Listeners are copied into the reused buffer, so the loop runs over a fixed list even
            // if a callback edits the entity's listener collection.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.scenarioTimeRemainingListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeRemaining(e, component.value);
            }
        }
    }
}
