/*
 * Callback OnTimeScale, giving a CarEntity and a float scale value.
 */
using UnityEngine;

public interface ICarTimeScaleListener {
    void OnTimeScale(CarEntity entity, float value);
}
