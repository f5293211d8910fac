/*
 * Callback contract that receives a MotionEntity and a float time-scale value.
 */
using UnityEngine;

public interface IMotionTimeScaleListener {
    void OnTimeScale(MotionEntity entity, float value);
}
