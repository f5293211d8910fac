using UnityEngine;

// Scales the race's time by the curve for the curve's length (TimeScaleSystem) while the target car's rocket flies
// (TimeScaleRocketCleanSystem stops it when the rocket is gone).
public sealed class RocketTimeScaleAction : IScenarioAction {
    public ScenarioActionTarget target;
    public AnimationCurve curve;

    public void CreateEntities(Contexts contexts, Services services) {
        var car = target.GetCar(contexts);
        var entity = contexts.scenario.CreateEntity();
        entity.isScenarioAction = true;
        entity.AddCurve(curve);
        entity.AddTimeRemaining(curve.keys[curve.length - 1].time);
        foreach (var rocket in contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.RocketElement, AbilityMatcher.Handler))) {
            if (rocket.handler.value == car) {
                entity.AddAbilityTarget(rocket);
                break;
            }
        }
    }
}
