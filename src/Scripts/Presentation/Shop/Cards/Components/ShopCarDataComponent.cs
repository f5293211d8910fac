using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Feature.Shop
{
    [Shop, Event(EventTarget.Self)]
    public sealed class ShopCarDataComponent : IComponent
    {
        public SavedShopCar value;
    }
}
