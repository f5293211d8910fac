/*
 * Unique flag component in the Stats context, with no data.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Stats, Unique]
public sealed class GemsSpendComponent : IComponent {
}
