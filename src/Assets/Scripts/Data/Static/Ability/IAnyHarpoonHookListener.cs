/*
 * Callback OnAnyHarpoonHook, giving an AbilityEntity together with a HarpoonAbilityInfo.
 */
using UnityEngine;

public interface IAnyHarpoonHookListener {
    void OnAnyHarpoonHook(AbilityEntity entity, HarpoonAbilityInfo info);
}
