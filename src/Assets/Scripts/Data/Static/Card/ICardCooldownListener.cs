using UnityEngine;

/// <summary>
/// Callback OnCardCooldown, giving a CardEntity and a float time.
/// </summary>
public interface ICardCooldownListener {
    void OnCardCooldown(CardEntity entity, float time);
}
