/*
 * Data-free Camera flag component, set or cleared per entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Camera]
public sealed class CameraMovingComponent : IComponent {
}
