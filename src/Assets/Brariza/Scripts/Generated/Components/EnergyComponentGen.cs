/*
 * Card energy cost, written by SlotClassEnergyReduceSystem; the card's own listeners hear each
 * replacement.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Card, Event(EventTarget.Self)]
public sealed class EnergyComponent : IComponent {

    // float
    public float value;
}
