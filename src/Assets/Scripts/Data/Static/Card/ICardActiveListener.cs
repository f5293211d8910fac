using UnityEngine;

/// <summary>
/// Callback OnActive, whose sole parameter is the CardEntity.
/// </summary>
public interface ICardActiveListener {
    void OnActive(CardEntity entity);
}
