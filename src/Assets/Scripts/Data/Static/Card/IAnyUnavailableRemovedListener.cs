using UnityEngine;

/// <summary>
/// Callback OnAnyUnavailableRemoved, with the CardEntity as its only argument.
/// </summary>
public interface IAnyUnavailableRemovedListener {
    void OnAnyUnavailableRemoved(CardEntity entity);
}
