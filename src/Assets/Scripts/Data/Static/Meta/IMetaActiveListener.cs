using UnityEngine;

/// <summary>
/// Callback OnActive, which receives just the MetaEntity.
/// </summary>
public interface IMetaActiveListener {
    void OnActive(MetaEntity entity);
}
