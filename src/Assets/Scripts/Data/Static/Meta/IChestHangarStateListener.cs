using UnityEngine;

/// <summary>
/// Callback OnChestHangarState, giving a MetaEntity and a ChestSerialized.State value.
/// </summary>
public interface IChestHangarStateListener {
    void OnChestHangarState(MetaEntity entity, ChestSerialized.State state);
}
