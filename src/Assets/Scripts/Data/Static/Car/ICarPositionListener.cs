/*
 * Callback OnPosition, giving a CarEntity and a Vector3 value.
 */
using UnityEngine;

public interface ICarPositionListener {
    void OnPosition(CarEntity entity, Vector3 value);
}
