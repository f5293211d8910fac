/*
 * Callback OnHarpoonHookState, giving an AbilityEntity and a HarpoonHookState value.
 */
using UnityEngine;

public interface IHarpoonHookStateListener {
    void OnHarpoonHookState(AbilityEntity entity, HarpoonHookState value);
}
