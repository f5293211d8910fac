/*
 * Callback OnAnySpikesElement, giving an AbilityEntity together with a SpikesAbilityInfo.
 */
using UnityEngine;

public interface IAnySpikesElementListener {
    void OnAnySpikesElement(AbilityEntity entity, SpikesAbilityInfo info);
}
