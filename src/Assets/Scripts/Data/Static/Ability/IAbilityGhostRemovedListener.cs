/*
 * Callback OnGhostRemoved, which carries only the AbilityEntity it concerns.
 */
using UnityEngine;

public interface IAbilityGhostRemovedListener {
    void OnGhostRemoved(AbilityEntity entity);
}
