using Entitas;

[Ability, Event(EventTarget.Any)]
public sealed class AbsorbingShieldElementComponent : IComponent { }
