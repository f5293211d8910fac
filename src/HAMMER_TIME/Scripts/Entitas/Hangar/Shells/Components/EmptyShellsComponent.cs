/*
 * Unique Shell-context flag marking the empty-shells entity; its addition and removal notify any
 * listener.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

    [Shell, Unique, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
    public sealed class EmptyShellsComponent : IComponent
    {
    }
