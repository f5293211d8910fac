/*
 * Paired by name with IAnyCellListener; its callback receives only the MotionEntity.
 */
using UnityEngine;

public interface IAnyCellRemovedListener {
    void OnAnyCellRemoved(MotionEntity entity);
}
