// Waits until the target car's turbo is over (TurboFinishAwaitSystem).
public sealed class TurboFinishAwaitAction : IScenarioAction {
    public ScenarioActionTarget target;

    public void CreateEntities(Contexts contexts, Services services) {
        var entity = contexts.scenario.CreateEntity();
        entity.isScenarioAction = true;
        entity.isTurboFinishAwait = true;
        entity.AddTarget(target.GetCar(contexts));
    }
}
