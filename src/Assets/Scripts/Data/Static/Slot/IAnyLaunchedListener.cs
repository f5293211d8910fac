/*
 * Single-method callback that receives only the SlotEntity, with no extra value.
 */
using UnityEngine;

public interface IAnyLaunchedListener {
    void OnAnyLaunched(SlotEntity entity);
}
