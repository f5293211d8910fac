using UnityEngine;

/// <summary>
/// Callback OnAnyCardRemoved, which receives just the CardEntity.
/// </summary>
public interface ICardAnyCardRemovedListener {
    void OnAnyCardRemoved(CardEntity entity);
}
