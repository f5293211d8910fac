/*
 * Meta component linking a chest entity to its saved chest by id, type, slot and giver.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Meta]
public sealed class OpeningChestComponent : IComponent {
    public System.Guid id;
    public ChestType type;
    public int slotIdx;
    public string idGiver;
}
