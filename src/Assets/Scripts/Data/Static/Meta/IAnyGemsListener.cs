using UnityEngine;

/// <summary>
/// Callback OnAnyGems, which passes only the MetaEntity and no amount.
/// </summary>
public interface IAnyGemsListener {
    void OnAnyGems(MetaEntity entity);
}
