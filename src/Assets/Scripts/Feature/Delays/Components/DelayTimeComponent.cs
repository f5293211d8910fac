/*
 * UI countdown in seconds; the entity's own listeners hear its addition and removal.
 */
using Entitas.CodeGeneration.Attributes;

[Ui]
[Event(EventTarget.Self, EventType.Added, 0)]
[Event(EventTarget.Self, EventType.Removed, 0)]
public sealed class DelayTimeComponent : Entitas.IComponent
{
    public float value;
}
