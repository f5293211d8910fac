/*
 * Paired by name with IMotionTimeScaleListener; its callback receives only the MotionEntity.
 */
using UnityEngine;

public interface IMotionTimeScaleRemovedListener {
    void OnTimeScaleRemoved(MotionEntity entity);
}
