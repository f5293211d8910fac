/*
 * Callback OnAnyAbilityResultSuccess, giving an AbilityEntity and an
 * AbilityResultSuccessComponent.Type value.
 */
using UnityEngine;

public interface IAnyAbilityResultSuccessListener {
    void OnAnyAbilityResultSuccess(AbilityEntity entity, AbilityResultSuccessComponent.Type value);
}
