using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Requested change for a group of sounds, either mute, pause or volume; listeners on the entity
/// receive a self event.
/// </summary>
[Sound, Event(EventTarget.Self)]
public sealed class GroupSoundUpdateComponent : IComponent
{
    public enum Type
    {
        Mute,
        Pause,
        Volume
    }

    public Type type;
}
