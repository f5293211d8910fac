using UnityEngine;

/// <summary>
/// Callback OnAnyShopCardHandler, giving a CardEntity and a ShopEntity as handler.
/// </summary>
public interface ICardAnyShopCardHandlerListener {
    void OnAnyShopCardHandler(CardEntity entity, ShopEntity handler);
}
