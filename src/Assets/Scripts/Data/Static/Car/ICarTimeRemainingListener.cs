/*
 * Callback OnTimeRemaining, giving a CarEntity and a float value.
 */
using UnityEngine;

public interface ICarTimeRemainingListener {
    void OnTimeRemaining(CarEntity entity, float value);
}
