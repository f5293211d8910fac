/*
 * Callback OnCarDamage, giving a CarEntity and a float damage amount.
 */
using UnityEngine;

public interface ICarDamageListener {
    void OnCarDamage(CarEntity entity, float amount);
}
