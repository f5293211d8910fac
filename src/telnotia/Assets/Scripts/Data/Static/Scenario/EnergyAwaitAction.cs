// Waits until the target car has this much energy (EnergyAwaitSystem).
public sealed class EnergyAwaitAction : IScenarioAction {
    public ScenarioActionTarget target;
    public int value;

    public void CreateEntities(Contexts contexts, Services services) {
        var entity = contexts.scenario.CreateEntity();
        entity.isScenarioAction = true;
        entity.AddEnergyAwait(value);
        entity.AddTarget(target.GetCar(contexts));
    }
}
