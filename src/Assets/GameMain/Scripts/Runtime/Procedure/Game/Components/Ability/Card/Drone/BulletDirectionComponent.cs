using Entitas;

[Ability, Event(EventTarget.Self)]
public sealed class BulletDirectionComponent : IComponent
{
    public float direction;
}
