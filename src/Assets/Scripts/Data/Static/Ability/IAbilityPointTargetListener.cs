/*
 * Callback OnPointTarget, giving an AbilityEntity and a Vector3 point value.
 */
using UnityEngine;

public interface IAbilityPointTargetListener {
    void OnPointTarget(AbilityEntity entity, Vector3 value);
}
