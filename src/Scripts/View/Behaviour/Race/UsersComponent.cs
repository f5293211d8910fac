/*
 * A single integer kept once in the Stats context; any listener is told when it changes.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Stats, Unique, Event(EventTarget.Any)]
public sealed class UsersComponent : IComponent {
    public int value;
}
