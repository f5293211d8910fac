/*
 * Callback OnTrigger, which receives just the AbilityEntity and no extra data.
 */
using UnityEngine;

public interface IAbilityTriggerListener {
    void OnTrigger(AbilityEntity entity);
}
