using UnityEngine;

/// <summary>
/// Callback OnAnyStartOpenChest, whose only parameter is the MetaEntity.
/// </summary>
public interface IAnyStartOpenChestListener {
    void OnAnyStartOpenChest(MetaEntity entity);
}
