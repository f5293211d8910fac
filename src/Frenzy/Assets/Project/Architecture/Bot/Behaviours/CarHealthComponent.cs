/*
 * Car health as a current amount and a max; changes raise an event on the entity itself.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car, Event(EventTarget.Self)]
public sealed class CarHealthComponent : IComponent {
    public float amount;
    public float max;
}
