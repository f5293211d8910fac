using UnityEngine;

/// <summary>
/// Callback OnLockNumber, giving a CardEntity and an int value.
/// </summary>
public interface ILockNumberListener {
    void OnLockNumber(CardEntity entity, int value);
}
