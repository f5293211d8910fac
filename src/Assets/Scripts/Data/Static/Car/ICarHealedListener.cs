/*
 * Callback OnCarHealed, giving a CarEntity and a float value.
 */
using UnityEngine;

public interface ICarHealedListener {
    void OnCarHealed(CarEntity entity, float value);
}
