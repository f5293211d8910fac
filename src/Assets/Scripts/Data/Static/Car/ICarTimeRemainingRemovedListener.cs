/*
 * Callback OnTimeRemainingRemoved, which takes only the CarEntity.
 */
using UnityEngine;

public interface ICarTimeRemainingRemovedListener {
    void OnTimeRemainingRemoved(CarEntity entity);
}
