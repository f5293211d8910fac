using UnityEngine;

/// <summary>
/// Callback OnNew, with the MetaEntity as its sole argument.
/// </summary>
public interface IMetaNewListener {
    void OnNew(MetaEntity entity);
}
