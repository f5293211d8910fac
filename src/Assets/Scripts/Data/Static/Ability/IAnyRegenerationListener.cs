/*
 * Callback OnAnyRegeneration, giving an AbilityEntity and a RegenerationAbilityInfo.
 */
using UnityEngine;

public interface IAnyRegenerationListener {
    void OnAnyRegeneration(AbilityEntity entity, RegenerationAbilityInfo info);
}
