/*
 * Ability-context component holding a CarType, with generated events raised to listeners on the
 * same entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability]
[Event(EventTarget.Self)]
public sealed class WheelComponent : IComponent {
    public CarType type;
}
