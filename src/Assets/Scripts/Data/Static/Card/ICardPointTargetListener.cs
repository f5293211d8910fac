using UnityEngine;

/// <summary>
/// Callback OnPointTarget, giving a CardEntity and a Vector3 point value.
/// </summary>
public interface ICardPointTargetListener {
    void OnPointTarget(CardEntity entity, Vector3 value);
}
