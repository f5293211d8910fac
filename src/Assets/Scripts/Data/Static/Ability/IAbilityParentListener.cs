/*
 * Callback OnParent, giving an AbilityEntity, a Unity Transform and a worldPositionStays flag.
 */
using UnityEngine;

public interface IAbilityParentListener {
    void OnParent(AbilityEntity entity, Transform value, bool worldPositionStays);
}
