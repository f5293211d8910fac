using Entitas;

// Ends the race's scenario (its definition, timeline and actions) when the race features are torn down, so that a
// script left unfinished does not hold up the next race's.
public sealed class TearDownScenarioSystem : ITearDownSystem
{
    private readonly ScenarioContext scenarioContext;

    public TearDownScenarioSystem(Contexts contexts, Services services)
    {
        scenarioContext = contexts.scenario;
    }

    public void TearDown()
    {
        foreach (var scenarioEntity in scenarioContext.GetEntities())
        {
            scenarioEntity.Destroy();
        }
    }
}
