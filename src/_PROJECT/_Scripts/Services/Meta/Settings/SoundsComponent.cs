/*
 * A unique meta flag holding whether sounds are on, with events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Meta, Unique, Event(EventTarget.Any)]
public sealed class SoundsComponent : IComponent
{
    public bool isSelected;
}
