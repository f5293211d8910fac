/*
 * Car-context Entitas component that holds one float, value, for each car entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car]
public sealed class EnergyBoostComponent : IComponent {
    public float value;
}
