using UnityEngine;

/// <summary>
/// Callback OnQuantity, giving a CardEntity, an int value and an int maxValue.
/// </summary>
public interface ICardQuantityListener {
    void OnQuantity(CardEntity entity, int value, int maxValue);
}
