/*
 * Holds the Shell data object; its addition and removal notify any listener in the context.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

    [Shell, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
    public sealed class ShellComponent : IComponent
    {
        public Shell value;
    }
