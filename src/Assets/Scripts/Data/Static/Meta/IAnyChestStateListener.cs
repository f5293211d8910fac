using UnityEngine;

/// <summary>
/// Callback OnAnyChestState, giving a MetaEntity and a ChestStateType.
/// </summary>
public interface IAnyChestStateListener {
    void OnAnyChestState(MetaEntity entity, ChestStateType chestStateType);
}
