/*
 * Data-less flag on ability entities, with no generated events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability]
public sealed class AbilityTrajectoryRemoveOnArrivedComponent : IComponent {
}
