using UnityEngine;

/// <summary>
/// Callback OnClassEnergyReduced, which takes only the CardEntity.
/// </summary>
public interface IClassEnergyReducedListener {
    void OnClassEnergyReduced(CardEntity entity);
}
