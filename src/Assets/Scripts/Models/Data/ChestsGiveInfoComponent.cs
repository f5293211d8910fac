/*
 * Unique Meta component holding the single ChestsGiveInfo value.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Meta, Unique]
public sealed class ChestsGiveInfoComponent : IComponent {
    public ChestsGiveInfo value;
}
