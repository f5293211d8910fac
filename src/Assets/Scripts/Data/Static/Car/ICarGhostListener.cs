/*
 * Callback OnGhost, giving a CarEntity and GhostAbilityInfo; the same info type appears in
 * IAbilityGhostListener.
 */
using UnityEngine;

public interface ICarGhostListener {
    void OnGhost(CarEntity entity, GhostAbilityInfo info);
}
