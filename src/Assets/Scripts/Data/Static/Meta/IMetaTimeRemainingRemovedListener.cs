using UnityEngine;

/// <summary>
/// Callback OnTimeRemainingRemoved, which takes only the MetaEntity.
/// </summary>
public interface IMetaTimeRemainingRemovedListener {
    void OnTimeRemainingRemoved(MetaEntity entity);
}
