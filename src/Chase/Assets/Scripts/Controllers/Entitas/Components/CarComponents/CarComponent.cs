/*
 * Core car record: the car's type, its data and its slot.
 */
using Entitas;

[Car]
public sealed class CarComponent : IComponent
{
    public CarType type;
    public CarData data;
    public Slot slot;
}
