using UnityEngine;

/// <summary>
/// Callback OnTimeRemaining, giving a MetaEntity and a float value.
/// </summary>
public interface IMetaTimeRemainingListener {
    void OnTimeRemaining(MetaEntity entity, float value);
}
