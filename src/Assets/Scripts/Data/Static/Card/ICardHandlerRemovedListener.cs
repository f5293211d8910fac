using UnityEngine;

/// <summary>
/// Callback OnHandlerRemoved, which receives only the CardEntity it concerns.
/// </summary>
public interface ICardHandlerRemovedListener {
    void OnHandlerRemoved(CardEntity entity);
}
