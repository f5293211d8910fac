/*
 * Paired by name with IDelayTimeListener; its callback receives only the UiEntity.
 */
using UnityEngine;

public interface IDelayTimeRemovedListener {
    void OnDelayTimeRemoved(UiEntity entity);
}
