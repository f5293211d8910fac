using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Feature.Shop
{
    [Shop]
    public sealed class ShopItemIdComponent : IComponent
    {
        public string value;
    }
}
