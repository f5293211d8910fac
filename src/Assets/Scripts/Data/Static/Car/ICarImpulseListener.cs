/*
 * Callback OnCarImpulse, giving a CarEntity and a two-dimensional Vector2 value.
 */
using UnityEngine;

public interface ICarImpulseListener {
    void OnCarImpulse(CarEntity entity, Vector2 value);
}
