using UnityEngine;

/// <summary>
/// Callback OnLockRemoved, which passes just the CardEntity.
/// </summary>
public interface ILockRemovedListener {
    void OnLockRemoved(CardEntity entity);
}
