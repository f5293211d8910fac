// Waits until the target car uses a card of this type (AbilityAwaitSystem).
public sealed class AbilityAwaitAction : IScenarioAction {
    public ScenarioActionTarget target;
    public CardType abilityType;

    public void CreateEntities(Contexts contexts, Services services) {
        var entity = contexts.scenario.CreateEntity();
        entity.isScenarioAction = true;
        entity.AddAbilityAwait(abilityType);
        entity.AddTarget(target.GetCar(contexts));
    }
}
