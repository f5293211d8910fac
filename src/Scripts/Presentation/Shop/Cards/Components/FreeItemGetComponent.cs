using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Feature.Shop
{
    [Shop]
    public sealed class FreeItemGetComponent : IComponent
    {
    }
}
