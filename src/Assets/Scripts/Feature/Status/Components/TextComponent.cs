/*
 * UI string value; the entity's own listeners hear its addition.
 */
using Entitas.CodeGeneration.Attributes;

[Ui]
[Event(EventTarget.Self, EventType.Added, 0)]
public sealed class TextComponent : Entitas.IComponent
{
    public string value;
}
