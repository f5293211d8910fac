/*
 * Car component storing an integer sphere index used for culling.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car]
public sealed class CullingDataComponent : IComponent {
    public int sphereIdx;
}
