using Entitas;

[Ability, Event(EventTarget.Any)]
public sealed class DroneBulletHitComponent : IComponent { }
