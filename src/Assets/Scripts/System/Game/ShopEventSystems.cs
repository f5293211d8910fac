/*
 * Bundles the shop context's event systems into one Entitas feature. These cover scroll activity,
 * ads and purchase results, selection, item data, prices, timers and UI handlers. They run in the
 * order they are added during each execution.
 */
using Entitas;

public sealed class ShopEventSystems : Feature
{
    public ShopEventSystems(Contexts contexts)
    {
        Add(new ShopActiveInScrollEventSystem(contexts));
        Add(new ShopActiveInScrollRemovedEventSystem(contexts));
        Add(new ShopAdsResultEventSystem(contexts));
        Add(new AnyBankCellEventSystem(contexts));
        Add(new PurchaseResultEventSystem(contexts));
        Add(new AnyRibbonEventSystem(contexts));
        Add(new ShopAnySelectedEventSystem(contexts));
        Add(new ShopAnySelectedRemovedEventSystem(contexts));
        Add(new ShopCarDataEventSystem(contexts));
        Add(new ShopCardDataEventSystem(contexts));
        Add(new AnyShopItemDataEventSystem(contexts));
        Add(new ShopPriceEventSystem(contexts));
        Add(new ShopTimeRemainingEventSystem(contexts));
        Add(new ShopTimeRemainingRemovedEventSystem(contexts));
        // Only the removal of TimeValidationRequested is reported for shop entities, because no
        // system for its addition is registered here.
        Add(new ShopTimeValidationRequestedRemovedEventSystem(contexts));
        Add(new ShopTimeValidationStatusEventSystem(contexts));
        Add(new ShopAnyUiHandlerEventSystem(contexts));
        Add(new ShopUiHandlerEventSystem(contexts));
    }
}
