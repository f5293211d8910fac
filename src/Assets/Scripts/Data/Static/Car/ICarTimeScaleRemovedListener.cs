/*
 * Callback OnTimeScaleRemoved, which carries just the CarEntity.
 */
using UnityEngine;

public interface ICarTimeScaleRemovedListener {
    void OnTimeScaleRemoved(CarEntity entity);
}
