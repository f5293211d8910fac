/*
 * Callback OnCarTorque, giving a CarEntity and a float torque value.
 */
using UnityEngine;

public interface ICarTorqueListener {
    void OnCarTorque(CarEntity entity, float value);
}
