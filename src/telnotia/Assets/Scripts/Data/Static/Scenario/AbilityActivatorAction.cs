// The target car uses its card of this type (AbilityActivatorSystem).
public sealed class AbilityActivatorAction : IScenarioAction {
    public ScenarioActionTarget target;
    public CardType abilityType;

    public void CreateEntities(Contexts contexts, Services services) {
        var entity = contexts.scenario.CreateEntity();
        entity.isScenarioAction = true;
        entity.AddAbilityActivator(abilityType);
        entity.AddTarget(target.GetCar(contexts));
    }
}
