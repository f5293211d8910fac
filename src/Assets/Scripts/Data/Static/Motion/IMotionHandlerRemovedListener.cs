/*
 * Single-method callback that receives the MotionEntity and nothing else.
 */
using UnityEngine;

public interface IMotionHandlerRemovedListener {
    void OnHandlerRemoved(MotionEntity entity);
}
