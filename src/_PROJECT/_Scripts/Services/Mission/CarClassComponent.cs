using Entitas;
using Entitas.CodeGeneration.Attributes;

[Mission]
public sealed class CarClassComponent : IComponent
{
    public CarClassType type;
}
