using UnityEngine;

/// <summary>
/// Callback that receives a shop entity and its price as a string.
/// </summary>
public interface IShopPriceListener {
    void OnShopPrice(ShopEntity entity, string value);
}
