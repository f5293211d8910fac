/*
 * Shell-context flag whose addition and removal notify the entity's own listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

    [Shell, Event(EventTarget.Self), Event(EventTarget.Self, EventType.Removed)]
    public sealed class ShirtComponent : IComponent
    {
    }
