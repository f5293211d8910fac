/*
 * Paired by name with ICarUiDisabledListener; its callback receives only the UaEntity.
 */
using UnityEngine;

public interface ICarUiDisabledRemovedListener {
    void OnCarUiDisabledRemoved(UaEntity entity);
}
