/// <summary>
/// Callback that receives a shop entity and its saved shop car data.
/// </summary>
public interface IShopCarDataListener {
    void OnShopCarData(ShopEntity entity, SavedShopCar value);
}
