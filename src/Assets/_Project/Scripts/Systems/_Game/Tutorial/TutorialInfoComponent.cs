/*
 * Holds the step info that goes with the tutorial step.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class TutorialInfoComponent : IComponent {
    
    public TutorialData.TutorialStepInfo value;
}
