using UnityEngine;

/// <summary>
/// Callback OnSiblingIndex, giving a MetaEntity and an int index value.
/// </summary>
public interface IMetaSiblingIndexListener {
    void OnSiblingIndex(MetaEntity entity, int value);
}
