using UnityEngine;

/// <summary>
/// Callback OnActiveRemoved, whose sole parameter is the CardEntity.
/// </summary>
public interface ICardActiveRemovedListener {
    void OnActiveRemoved(CardEntity entity);
}
