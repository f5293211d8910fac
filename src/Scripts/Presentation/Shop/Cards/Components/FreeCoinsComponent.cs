using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Feature.Shop
{
    [Shop, Unique]
    public sealed class FreeCoinsComponent : IComponent
    {
    }
}
