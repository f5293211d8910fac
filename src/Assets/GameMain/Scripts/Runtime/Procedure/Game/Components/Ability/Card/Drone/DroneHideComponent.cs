using Entitas;

[Ability, Event(EventTarget.Any)]
public sealed class DroneHideComponent : IComponent
{
    public float time;
}
