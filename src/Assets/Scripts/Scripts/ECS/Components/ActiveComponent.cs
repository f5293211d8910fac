/*
 * Flag component with no data, shared by six contexts, raising self events on add and removal.
 */
using Entitas.CodeGeneration.Attributes;

[Ui]
[Card]
[Car]
[Meta]
[Proposal]
[Mission]
[Event(EventTarget.Self, EventType.Added)]
[Event(EventTarget.Self, EventType.Removed)]
public sealed class ActiveComponent : Entitas.IComponent
{
}
