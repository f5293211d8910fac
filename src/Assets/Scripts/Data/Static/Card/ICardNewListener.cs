using UnityEngine;

/// <summary>
/// Callback OnNew, whose only parameter is the CardEntity.
/// </summary>
public interface ICardNewListener {
    void OnNew(CardEntity entity);
}
