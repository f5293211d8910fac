/*
 * Callback OnAbilityTarget, receiving an AbilityEntity and another AbilityEntity as its value.
 */
using UnityEngine;

public interface IAbilityAbilityTargetListener {
    void OnAbilityTarget(AbilityEntity entity, AbilityEntity value);
}
