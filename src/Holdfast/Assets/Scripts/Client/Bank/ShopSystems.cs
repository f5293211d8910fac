/// <summary>
/// Bundles the shop's purchase, price, free-item and ad systems into a feature that runs them in
/// the order added.
/// </summary>
public class ShopSystems : Feature
{
    public ShopSystems(Contexts contexts, Services services)
    {
        Add(new PurchaseRequestReactiveSystem(contexts, services));
        Add(new ShopItemPriceUpdateSystem(contexts, services));
        Add(new FreeItemsPersistSystem(contexts, services));
        Add(new AdsRequestSystem(contexts, services));
    }
}
