/*
 * Callback OnAnyTarget, pairing an AbilityEntity with a CarEntity value.
 */
using UnityEngine;

public interface IAbilityAnyTargetListener {
    void OnAnyTarget(AbilityEntity entity, CarEntity value);
}
