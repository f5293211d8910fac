/*
 * A unique meta flag holding whether vibration is on, with events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Meta, Unique, Event(EventTarget.Any)]
public sealed class VibrationComponent : IComponent
{
    public bool isSelected;
}
