using UnityEngine;

/// <summary>
/// Callback OnNewRemoved, with the MetaEntity as its sole argument.
/// </summary>
public interface IMetaNewRemovedListener {
    void OnNewRemoved(MetaEntity entity);
}
