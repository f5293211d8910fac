/*
 * Callback OnElementBlinkRemoved, which takes only the AbilityEntity.
 */
using UnityEngine;

public interface IElementBlinkRemovedListener {
    void OnElementBlinkRemoved(AbilityEntity entity);
}
