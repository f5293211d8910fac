using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Blink countdown; Self events fire on the entity when set and when removed.
/// </summary>
[Ability, Event(EventTarget.Self), Event(EventTarget.Self, EventType.Removed)]
public sealed class ElementBlinkComponent : IComponent
{
    public float time;
}
