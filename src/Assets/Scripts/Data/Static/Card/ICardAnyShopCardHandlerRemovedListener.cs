using UnityEngine;

/// <summary>
/// Callback OnAnyShopCardHandlerRemoved, which takes only the CardEntity.
/// </summary>
public interface ICardAnyShopCardHandlerRemovedListener {
    void OnAnyShopCardHandlerRemoved(CardEntity entity);
}
