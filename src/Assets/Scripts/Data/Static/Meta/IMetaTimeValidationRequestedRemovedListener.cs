using UnityEngine;

/// <summary>
/// Callback OnTimeValidationRequestedRemoved, which takes only the MetaEntity.
/// </summary>
public interface IMetaTimeValidationRequestedRemovedListener {
    void OnTimeValidationRequestedRemoved(MetaEntity entity);
}
