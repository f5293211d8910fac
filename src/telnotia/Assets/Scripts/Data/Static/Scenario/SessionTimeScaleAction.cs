using UnityEngine;

// Scales the race's time by the curve for the curve's length (TimeScaleSystem); it stops with the session
// (TimeScaleSessionCleanSystem).
public sealed class SessionTimeScaleAction : IScenarioAction {
    public AnimationCurve curve;

    public void CreateEntities(Contexts contexts, Services services) {
        var entity = contexts.scenario.CreateEntity();
        entity.isScenarioAction = true;
        entity.AddCurve(curve);
        entity.AddTimeRemaining(curve.keys[curve.length - 1].time);
        entity.AddGameTarget(contexts.game.sessionEntity);
    }
}
