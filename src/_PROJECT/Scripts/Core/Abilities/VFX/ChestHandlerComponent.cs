/*
 * UI component that links a UI entity to a meta entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui]
public sealed class ChestHandlerComponent : IComponent {
    public MetaEntity value;
}
