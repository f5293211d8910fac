/*
 * Holds the ITrajectory along which RocketLaunchSystem moves an ability each frame.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability]
public sealed class AbilityTrajectoryComponent : IComponent {
    public ITrajectory value;
}
