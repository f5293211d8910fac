/*
 * Callback contract that receives the UaEntity alone, without extra data.
 */
using UnityEngine;

public interface IIngameUiDisabledListener {
    void OnIngameUiDisabled(UaEntity entity);
}
