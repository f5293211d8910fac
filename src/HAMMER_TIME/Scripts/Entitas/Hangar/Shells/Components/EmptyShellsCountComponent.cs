/*
 * Free-shell count shown on the empty-shells entity; changes notify that entity's own listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

    [Shell, Event(EventTarget.Self)]
    public sealed class EmptyShellsCountComponent : IComponent
    {
        public int count;
    }
