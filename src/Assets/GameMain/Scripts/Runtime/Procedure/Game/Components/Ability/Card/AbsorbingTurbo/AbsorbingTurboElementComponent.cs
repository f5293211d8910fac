using Entitas;

[Ability, Event(EventTarget.Any)]
public sealed class AbsorbingTurboElementComponent : IComponent { }
