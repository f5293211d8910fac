/*
 * Holds a torque value on a car entity with a Self event for that entity's listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car, Event(EventTarget.Self)]
public sealed class CarTorqueComponent : IComponent {
    public float value;
}
