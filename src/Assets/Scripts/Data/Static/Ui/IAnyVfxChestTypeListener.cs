/*
 * Callback contract that receives a UiEntity and a VfxChestType value.
 */
using UnityEngine;

public interface IAnyVfxChestTypeListener {
    void OnAnyVfxChestType(UiEntity entity, VfxChestType value);
}
