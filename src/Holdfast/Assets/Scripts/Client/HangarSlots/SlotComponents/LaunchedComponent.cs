/*
 * Flag on slot entities; an any-entity event fires when it is added.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Slot, Event(EventTarget.Any)]
public sealed class LaunchedComponent : IComponent
{
}
