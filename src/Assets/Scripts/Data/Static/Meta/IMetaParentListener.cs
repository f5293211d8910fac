using UnityEngine;

/// <summary>
/// Callback OnParent, giving a MetaEntity, a Transform and a worldPositionStays flag.
/// </summary>
public interface IMetaParentListener {
    void OnParent(MetaEntity entity, Transform value, bool worldPositionStays);
}
