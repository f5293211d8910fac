/*
 * Callback OnGhost, receiving an AbilityEntity and its GhostAbilityInfo data.
 */
using UnityEngine;

public interface IAbilityGhostListener {
    void OnGhost(AbilityEntity entity, GhostAbilityInfo info);
}
