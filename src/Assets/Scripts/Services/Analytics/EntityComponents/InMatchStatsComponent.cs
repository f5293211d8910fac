/*
 * Flag component in the Stats context, with no data fields.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Stats]
public sealed class InMatchStatsComponent : IComponent {
}
