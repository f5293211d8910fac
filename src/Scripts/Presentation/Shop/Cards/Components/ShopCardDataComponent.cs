using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Feature.Shop
{
    [Shop, Event(EventTarget.Self)]
    public sealed class ShopCardDataComponent : IComponent
    {
        public SavedShopCard value;
    }
}
