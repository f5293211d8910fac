/*
 * Paired by name with IHangarLeftUiDisabledListener; its callback receives only the UaEntity.
 */
using UnityEngine;

public interface IHangarLeftUiDisabledRemovedListener {
    void OnHangarLeftUiDisabledRemoved(UaEntity entity);
}
