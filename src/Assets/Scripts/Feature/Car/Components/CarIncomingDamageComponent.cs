/*
 * UI incoming damage amount whose addition on any entity notifies Any listeners.
 */
using Entitas.CodeGeneration.Attributes;

[Ui]
[Event(EventTarget.Any)]
public sealed class CarIncomingDamageComponent : Entitas.IComponent
{
    public float value;
}
