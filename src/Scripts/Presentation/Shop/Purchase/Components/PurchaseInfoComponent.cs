using Entitas;

namespace Feature.Shop
{
    [Shop]
    public sealed class PurchaseInfoComponent : IComponent
    {
        public PurchaseCallbackInfo value;
    }
}
