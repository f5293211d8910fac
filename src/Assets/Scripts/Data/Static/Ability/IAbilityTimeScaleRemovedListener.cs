/*
 * Callback OnTimeScaleRemoved, which passes the AbilityEntity without any scale value.
 */
using UnityEngine;

public interface IAbilityTimeScaleRemovedListener {
    void OnTimeScaleRemoved(AbilityEntity entity);
}
