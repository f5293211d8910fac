using UnityEngine;

/// <summary>
/// Callback OnParent, giving a CardEntity, a Transform and a worldPositionStays flag.
/// </summary>
public interface ICardParentListener {
    void OnParent(CardEntity entity, Transform value, bool worldPositionStays);
}
