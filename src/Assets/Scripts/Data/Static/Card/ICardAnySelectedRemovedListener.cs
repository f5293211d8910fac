using UnityEngine;

/// <summary>
/// Callback OnAnySelectedRemoved, which carries only the CardEntity.
/// </summary>
public interface ICardAnySelectedRemovedListener {
    void OnAnySelectedRemoved(CardEntity entity);
}
