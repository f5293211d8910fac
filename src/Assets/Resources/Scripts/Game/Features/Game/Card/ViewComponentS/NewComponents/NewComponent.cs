/*
 * Field-less flag shared by five contexts, with self-targeted events for both adding and removing
 * it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Card]
[Proposal]
[Shell]
[Slot]
[Meta]
[Event(EventTarget.Self)]
[Event(EventTarget.Self, EventType.Removed)]
public sealed class NewComponent : IComponent { }
