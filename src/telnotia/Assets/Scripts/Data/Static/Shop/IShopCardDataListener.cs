/// <summary>
/// Callback that receives a shop entity and its saved shop card data.
/// </summary>
public interface IShopCardDataListener {
    void OnShopCardData(ShopEntity entity, SavedShopCard value);
}
