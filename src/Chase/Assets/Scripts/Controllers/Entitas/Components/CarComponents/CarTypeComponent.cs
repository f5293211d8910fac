/*
 * A car's type; changes notify listeners registered for any entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car]
[Event(EventTarget.Any)]
public sealed class CarTypeComponent : IComponent
{
    public CarType value;
}
