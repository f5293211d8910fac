/*
 * Dance countdown that is reduced by the frame time; listeners on the entity hear when it is
 * removed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Slot, Event(EventTarget.Self, EventType.Removed)]
public sealed class CharacterDanceComponent : IComponent
{
    public float delay;
}
