using UnityEngine;

/// <summary>
/// Callback OnAnyShellHandlerRemoved, which takes only the CardEntity.
/// </summary>
public interface ICardAnyShellHandlerRemovedListener {
    void OnAnyShellHandlerRemoved(CardEntity entity);
}
