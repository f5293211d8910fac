/*
 * Paired by name with ICarsRemainingListener; its callback drops the int count.
 */
using UnityEngine;

public interface ICarsRemainingRemovedListener {
    void OnCarsRemainingRemoved(PursuitEntity entity);
}
