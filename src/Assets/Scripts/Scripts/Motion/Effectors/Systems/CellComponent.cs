/*
 * Motion flag marking cell entities; listeners fire on add and removal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Motion, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class CellComponent : IComponent {
}
