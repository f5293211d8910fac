using UnityEngine;

/// <summary>
/// Callback OnAnyUnavailable, with the CardEntity as its only argument.
/// </summary>
public interface IAnyUnavailableListener {
    void OnAnyUnavailable(CardEntity entity);
}
