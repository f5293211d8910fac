using UnityEngine;

/// <summary>
/// Callback OnCardCooldownRemoved, with the CardEntity as its sole argument.
/// </summary>
public interface ICardCooldownRemovedListener {
    void OnCardCooldownRemoved(CardEntity entity);
}
