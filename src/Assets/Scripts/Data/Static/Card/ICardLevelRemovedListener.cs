using UnityEngine;

/// <summary>
/// Callback OnLevelRemoved, which receives only the CardEntity.
/// </summary>
public interface ICardLevelRemovedListener {
    void OnLevelRemoved(CardEntity entity);
}
