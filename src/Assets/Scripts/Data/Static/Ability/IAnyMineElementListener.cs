/*
 * Callback OnAnyMineElement, giving an AbilityEntity plus its MineAbilityInfo.
 */
using UnityEngine;

public interface IAnyMineElementListener {
    void OnAnyMineElement(AbilityEntity entity, MineAbilityInfo info);
}
