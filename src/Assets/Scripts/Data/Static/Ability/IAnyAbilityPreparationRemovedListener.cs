/*
 * Callback OnAnyAbilityPreparationRemoved, whose only parameter is the AbilityEntity.
 */
using UnityEngine;

public interface IAnyAbilityPreparationRemovedListener {
    void OnAnyAbilityPreparationRemoved(AbilityEntity entity);
}
