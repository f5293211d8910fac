/*
 * Flag marking mission entities as buttons; listeners fire on any entity's change.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Mission, Event(EventTarget.Any)]
public sealed class ButtonComponent : IComponent { }
