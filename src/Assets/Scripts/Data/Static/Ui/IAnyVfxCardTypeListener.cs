/*
 * Callback contract that receives a UiEntity and a VfxCardType value.
 */
using UnityEngine;

public interface IAnyVfxCardTypeListener {
    void OnAnyVfxCardType(UiEntity entity, VfxCardType value);
}
