/*
 * Data-less flag on UI entities; adding or removing it raises a self event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui, Event(EventTarget.Self), Event(EventTarget.Self, EventType.Removed)]
public sealed class EmptyCardsScrollComponent : IComponent {
}
