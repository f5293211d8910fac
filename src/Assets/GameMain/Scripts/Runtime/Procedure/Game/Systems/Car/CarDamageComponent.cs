/*
 * Pending damage amount; CarDamageSystem applies it to health and then resets it to 0.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car, Event(EventTarget.Self)]
public sealed class CarDamageComponent : IComponent {
    public float amount;
}
