/*
 * Camera component holding a CameraMoveInfo value for its entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Camera]
public sealed class MoveInfoComponent : IComponent {
    public CameraMoveInfo value;
}
