/*
 * Callback OnAnyCard, receiving an AbilityEntity together with a CardType.
 */
using UnityEngine;

public interface IAbilityAnyCardListener {
    void OnAnyCard(AbilityEntity entity, CardType type);
}
