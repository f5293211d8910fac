// Moves the tutorial on to its next step (TutorialNextStepSystem).
public sealed class TutorialNextStepAction : IScenarioAction {
    public void CreateEntities(Contexts contexts, Services services) {
        var entity = contexts.scenario.CreateEntity();
        entity.isScenarioAction = true;
        entity.isTutorialNextStep = true;
    }
}
