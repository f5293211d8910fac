/*
 * Callback OnAbilityHandlerRemoved, which receives only the affected AbilityEntity.
 */
using UnityEngine;

public interface IAbilityAbilityHandlerRemovedListener {
    void OnAbilityHandlerRemoved(AbilityEntity entity);
}
