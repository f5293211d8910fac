/*
 * Shop flag that makes PurchaseRequestReactiveSystem buy the product named by the entity's
 * ShopItemId.
 */
using Entitas;

    [Shop]
    public sealed class PurchaseRequestedComponent : IComponent
    {
    }
