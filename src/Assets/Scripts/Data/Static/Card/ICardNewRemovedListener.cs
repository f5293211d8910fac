using UnityEngine;

/// <summary>
/// Callback OnNewRemoved, whose only parameter is the CardEntity.
/// </summary>
public interface ICardNewRemovedListener {
    void OnNewRemoved(CardEntity entity);
}
