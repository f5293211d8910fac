// Waits this many seconds (ReduceScenarioActionTimeSystem).
public sealed class DelayAction : IScenarioAction {
    public float time;

    public void CreateEntities(Contexts contexts, Services services) {
        var entity = contexts.scenario.CreateEntity();
        entity.isScenarioAction = true;
        // Unlike the await actions, no target is added, so the entity carries only the seconds
        // left.
        entity.AddTimeRemaining(time);
    }
}
