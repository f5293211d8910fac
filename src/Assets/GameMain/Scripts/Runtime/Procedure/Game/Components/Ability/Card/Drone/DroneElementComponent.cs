using Entitas;

[Ability, Event(EventTarget.Any)]
public sealed class DroneElementComponent : IComponent
{
    public DroneAbilityInfo info;
}
