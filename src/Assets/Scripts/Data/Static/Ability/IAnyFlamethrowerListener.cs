/*
 * Callback OnAnyFlamethrower, giving an AbilityEntity and its FlamethrowerAbilityInfo.
 */
using UnityEngine;

public interface IAnyFlamethrowerListener {
    void OnAnyFlamethrower(AbilityEntity entity, FlamethrowerAbilityInfo info);
}
