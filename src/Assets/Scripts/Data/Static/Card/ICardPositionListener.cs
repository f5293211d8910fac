using UnityEngine;

/// <summary>
/// Callback OnPosition, giving a CardEntity and a Vector3 value.
/// </summary>
public interface ICardPositionListener {
    void OnPosition(CardEntity entity, Vector3 value);
}
