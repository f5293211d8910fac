/*
 * Card marker whose removal makes FilterScrollCardsSystem rebuild the card scroll.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Card, Event(EventTarget.Self), Event(EventTarget.Self, EventType.Removed)]
public sealed class RemoveCandidateComponent : IComponent { }
