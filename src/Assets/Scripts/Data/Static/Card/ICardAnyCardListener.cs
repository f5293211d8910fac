using UnityEngine;

/// <summary>
/// Callback OnAnyCard, giving a CardEntity and a CardType.
/// </summary>
public interface ICardAnyCardListener {
    void OnAnyCard(CardEntity entity, CardType type);
}
