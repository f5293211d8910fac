/*
 * A shell's position in the hangar scroll, used for view order and for storage lookups.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

    [Shell]
    public sealed class ScrollIndexComponent : IComponent
    {
        public int value;
    }
