/*
 * Callback OnLevel, receiving an AbilityEntity and its level as an int.
 */
using UnityEngine;

public interface IAbilityLevelListener {
    void OnLevel(AbilityEntity entity, int value);
}
