/*
 * Paired by name with IIngameUiDisabledListener; its callback receives only the UaEntity.
 */
using UnityEngine;

public interface IIngameUiDisabledRemovedListener {
    void OnIngameUiDisabledRemoved(UaEntity entity);
}
