using UnityEngine;

/// <summary>
/// Callback OnActiveRemoved, which receives just the MetaEntity.
/// </summary>
public interface IMetaActiveRemovedListener {
    void OnActiveRemoved(MetaEntity entity);
}
