/*
 * Unique car-context integer: at most one entity in the context holds it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car]
[Unique]
public sealed class CarsCountComponent : IComponent
{
    public int value;
}
