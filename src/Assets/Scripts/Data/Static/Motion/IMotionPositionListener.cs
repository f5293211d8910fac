/*
 * Callback contract that receives a MotionEntity and a Unity Vector3 position value.
 */
using UnityEngine;

public interface IMotionPositionListener {
    void OnPosition(MotionEntity entity, Vector3 value);
}
