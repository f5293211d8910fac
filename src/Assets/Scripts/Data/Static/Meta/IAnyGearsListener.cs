using UnityEngine;

/// <summary>
/// Callback OnAnyGears, which passes only the MetaEntity and no amount.
/// </summary>
public interface IAnyGearsListener {
    void OnAnyGears(MetaEntity entity);
}
