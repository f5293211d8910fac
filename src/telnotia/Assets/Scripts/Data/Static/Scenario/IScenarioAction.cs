/// <summary>
/// Scenario step that creates entities from the contexts and services it is given.
/// </summary>
public interface IScenarioAction {
    void CreateEntities(Contexts contexts, Services services);
}
