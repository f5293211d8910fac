/*
 * Callback OnHandlerRemoved for an AbilityEntity; no further arguments are passed.
 */
using UnityEngine;

public interface IAbilityHandlerRemovedListener {
    void OnHandlerRemoved(AbilityEntity entity);
}
