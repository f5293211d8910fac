/*
 * Camera component that links to another camera entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Camera]
public sealed class CameraHandlerComponent : IComponent {
    public CameraEntity value;
}
