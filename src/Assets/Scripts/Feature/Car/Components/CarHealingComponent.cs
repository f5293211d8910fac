/*
 * UI healing amount whose addition on any entity notifies Any listeners.
 */
using Entitas.CodeGeneration.Attributes;

[Ui]
[Event(EventTarget.Any)]
public sealed class CarHealingComponent : Entitas.IComponent
{
    public float value;
}
