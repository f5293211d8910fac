/*
 * Single-method callback that receives only the UaEntity, carrying no value.
 */
using UnityEngine;

public interface IHangarLeftUiDisabledListener {
    void OnHangarLeftUiDisabled(UaEntity entity);
}
