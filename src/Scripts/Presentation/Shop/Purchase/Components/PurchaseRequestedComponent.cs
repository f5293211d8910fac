using Entitas;

namespace Feature.Shop
{
    [Shop]
    public sealed class PurchaseRequestedComponent : IComponent
    {
    }
}
