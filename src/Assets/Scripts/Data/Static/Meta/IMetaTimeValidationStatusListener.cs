using UnityEngine;

/// <summary>
/// Callback OnTimeValidationStatus, giving a MetaEntity and a TimeValidationStatus value.
/// </summary>
public interface IMetaTimeValidationStatusListener {
    void OnTimeValidationStatus(MetaEntity entity, TimeValidationStatus value);
}
