/*
 * Stats component holding a single float number value.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Stats]
public sealed class FloatNumberComponent : IComponent {
    public float value;
}
