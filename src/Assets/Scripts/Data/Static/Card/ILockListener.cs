using UnityEngine;

/// <summary>
/// Callback OnLock, giving a CardEntity and the isReadyToUnlock flag.
/// </summary>
public interface ILockListener {
    void OnLock(CardEntity entity, bool isReadyToUnlock);
}
