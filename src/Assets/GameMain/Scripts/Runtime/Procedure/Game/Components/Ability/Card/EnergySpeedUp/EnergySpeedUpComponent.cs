using Entitas;

[Ability, Event(EventTarget.Any)]
public sealed class EnergySpeedUpComponent : IComponent { }
