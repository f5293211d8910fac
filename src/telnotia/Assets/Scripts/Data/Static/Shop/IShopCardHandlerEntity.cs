/// <summary>
/// Accessors to test, add, replace or remove a shop-card handler component that references a shop
/// entity.
/// </summary>
public interface IShopCardHandlerEntity {
    ShopCardHandlerComponent shopCardHandler { get; }
    bool hasShopCardHandler { get; }

    void AddShopCardHandler(ShopEntity newHandler);

    void ReplaceShopCardHandler(ShopEntity newHandler);

    void RemoveShopCardHandler();
}
