/*
 * Callback OnPosition, giving an AbilityEntity and a Vector3 position value.
 */
using UnityEngine;

public interface IAbilityPositionListener {
    void OnPosition(AbilityEntity entity, Vector3 value);
}
