/*
 * Each frame, marks every energy-awaiting scenario entity Finished once its target's
 * carEnergy.amount reaches the threshold. For example, a threshold of 50 is met at exactly 50.
 */
using Entitas;

public sealed class EnergyAwaitSystem : IExecuteSystem
{
    private readonly IGroup<ScenarioEntity> energyAwaits;

    public EnergyAwaitSystem(Contexts contexts, Services services)
    {
        energyAwaits = contexts.scenario.GetGroup(ScenarioMatcher.AllOf(ScenarioMatcher.EnergyAwait, ScenarioMatcher.Target));
    }
    
    public void Execute()
    {
        foreach (var await in energyAwaits)
        {
            if (await.target.value.carEnergy.amount >= await.energyAwait.value)
            {
                await.isFinished = true;
            }
        }
    }
}
