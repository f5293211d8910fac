/*
 * Callback contract that receives the UaEntity alone, without extra data.
 */
using UnityEngine;

public interface ICarUiDisabledListener {
    void OnCarUiDisabled(UaEntity entity);
}
