/*
 * Callback OnElementBlink, giving an AbilityEntity and a float time.
 */
using UnityEngine;

public interface IElementBlinkListener {
    void OnElementBlink(AbilityEntity entity, float time);
}
