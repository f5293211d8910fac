/*
 * Damage summed since the last floating number; CarHealthNumbersSystem shows it and then removes
 * it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car]
public sealed class CarGatheredDamageComponent : IComponent {
    public float value;
}
