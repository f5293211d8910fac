/*
 * Flag on an ability entity; BeaconMarkSystem reacts when this flag is added.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability]
public sealed class ArrivedOnTrajectoryPointComponent : IComponent {
}
