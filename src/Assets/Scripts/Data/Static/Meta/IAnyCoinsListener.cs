using UnityEngine;

/// <summary>
/// Callback OnAnyCoins, which passes only the MetaEntity and no amount.
/// </summary>
public interface IAnyCoinsListener {
    void OnAnyCoins(MetaEntity entity);
}
