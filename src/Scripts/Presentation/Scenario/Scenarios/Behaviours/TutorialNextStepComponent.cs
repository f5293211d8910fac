using Entitas;

namespace Feature.Scenario
{
    [Scenario]
    public sealed class TutorialNextStepComponent : IComponent { }
}
