/*
 * Energy amount on car and mission entities; changes raise Any events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car, Mission, Event(EventTarget.Any)]
public sealed class CarEnergyComponent : IComponent {
    public float amount;
}
