/*
 * Groups the scenario systems into one feature, which runs each phase in the order the systems are
 * added. The timeline update comes before the timer and await systems. An action they finish is
 * therefore collected in the current frame, and it is destroyed and the next action started on the
 * following frame.
 */
using Entitas;

public class ScenarioSystems : Feature
{
    public ScenarioSystems(Contexts contexts, Services services) : base()
    {
        Add(new ScenarioInitializeSystem(contexts, services));
        
        Add(new ScenarioTimelineUpdateSystem(contexts, services));

        Add(new ReduceScenarioActionTimeSystem(contexts, services));
        
        Add(new TimeScaleRocketCleanSystem(contexts, services));
        Add(new TimeScaleSessionCleanSystem(contexts, services));
        
        Add(new AbilityActivatorSystem(contexts, services));
        Add(new AbilityAwaitSystem(contexts, services));
        Add(new EnergyAwaitSystem(contexts, services));
        Add(new TurboFinishAwaitSystem(contexts, services));
        Add(new SendScenarioTutorialEventSystem(contexts, services));
        
        Add(new TimeScaleSystem(contexts, services));
        
        Add(new TutorialNextStepSystem(contexts, services));
        Add(new TutorialCleanupSystem(contexts, services));
        Add(new TearDownScenarioSystem(contexts, services));
    }
}
