/*
 * Unique meta component holding one chest giver id.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Meta, Unique]
public sealed class ResultScreenChestComponent : IComponent {
    public string chestGiverID;
}
