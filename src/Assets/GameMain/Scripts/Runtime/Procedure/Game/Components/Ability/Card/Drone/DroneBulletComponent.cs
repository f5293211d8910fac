using Entitas;

[Ability, Event(EventTarget.Any)]
public sealed class DroneBulletComponent : IComponent
{
    public AbilityEntity shotEffect;
}
