using UnityEngine;

/// <summary>
/// Callback OnClassEnergyReducedRemoved, which takes only the CardEntity.
/// </summary>
public interface IClassEnergyReducedRemovedListener {
    void OnClassEnergyReducedRemoved(CardEntity entity);
}
