// Sends the tutorial's analytics event of this name (SendScenarioTutorialEventSystem).
public sealed class TutorialEventAction : IScenarioAction {
    public string name;

    public void CreateEntities(Contexts contexts, Services services) {
        var entity = contexts.scenario.CreateEntity();
        entity.isScenarioAction = true;
        entity.AddTutorialEvent(name);
    }
}
