using UnityEngine;

/// <summary>
/// Callback OnPointTargetRemoved, which passes the CardEntity without a point.
/// </summary>
public interface ICardPointTargetRemovedListener {
    void OnPointTargetRemoved(CardEntity entity);
}
