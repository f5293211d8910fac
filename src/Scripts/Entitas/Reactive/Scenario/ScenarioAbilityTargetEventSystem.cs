/*
 * Reports that an ability-target component was added to a scenario entity, to the listeners stored
 * on that same entity, and passes them the component's value. A collected entity passes Filter
 * only if it still has the component and has a listener component.
 */
using Entitas;

public sealed class ScenarioAbilityTargetEventSystem : ReactiveSystem<ScenarioEntity> {

    readonly System.Collections.Generic.List<IScenarioAbilityTargetListener> _listenerBuffer;

    public ScenarioAbilityTargetEventSystem(Contexts contexts) : base(contexts.scenario) {
        _listenerBuffer = new System.Collections.Generic.List<IScenarioAbilityTargetListener>();
    }

    protected override ICollector<ScenarioEntity> GetTrigger(IContext<ScenarioEntity> context) {
        return context.CreateCollector(ScenarioMatcher.AbilityTarget.Added());
    }

    protected override bool Filter(ScenarioEntity entity) {
        return entity.hasAbilityTarget && entity.hasScenarioAbilityTargetListener;
    }

    protected override void Execute(System.Collections.Generic.List<ScenarioEntity> entities) {
        foreach (var e in entities) {
            // The component is read once before the loop, so every listener of this entity
            // receives the same value.
            var component = e.abilityTarget;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.scenarioAbilityTargetListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnAbilityTarget(e, component.value);
            }
        }
    }
}
