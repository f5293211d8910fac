/*
 * Callback OnCarPhysics, giving a CarEntity and an ICarPhysicsControlView value.
 */
using UnityEngine;

public interface ICarPhysicsListener {
    void OnCarPhysics(CarEntity entity, ICarPhysicsControlView value);
}
