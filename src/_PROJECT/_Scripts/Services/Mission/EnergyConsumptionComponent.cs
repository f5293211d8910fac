/*
 * Car component holding an energy consumption amount.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car]
public sealed class EnergyConsumptionComponent : IComponent {
    public float amount;
}
