/*
 * Callback OnAnyAbilityPreparation, giving an AbilityEntity and a CardType named card.
 */
using UnityEngine;

public interface IAnyAbilityPreparationListener {
    void OnAnyAbilityPreparation(AbilityEntity entity, CardType card);
}
