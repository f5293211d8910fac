/*
 * Callback OnAnyAbilityTrail, giving an AbilityEntity together with a CardType.
 */
using UnityEngine;

public interface IAnyAbilityTrailListener {
    void OnAnyAbilityTrail(AbilityEntity entity, CardType type);
}
