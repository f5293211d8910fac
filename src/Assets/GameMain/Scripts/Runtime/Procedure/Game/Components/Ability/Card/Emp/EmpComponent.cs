using Entitas;

[Ability, Event(EventTarget.Any)]
public sealed class EmpComponent : IComponent { }
