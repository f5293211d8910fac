/*
 * Callback OnCarHealth, giving a CarEntity, its float amount and a float max.
 */
using UnityEngine;

public interface ICarHealthListener {
    void OnCarHealth(CarEntity entity, float amount, float max);
}
