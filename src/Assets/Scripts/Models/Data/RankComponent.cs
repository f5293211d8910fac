/*
 * Unique flag component in the Meta context, carrying no data.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Meta, Unique]
public sealed class RankComponent : IComponent {
}
