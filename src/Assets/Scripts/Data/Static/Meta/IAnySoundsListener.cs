using UnityEngine;

/// <summary>
/// Callback OnAnySounds, giving a MetaEntity and an isSelected flag.
/// </summary>
public interface IAnySoundsListener {
    void OnAnySounds(MetaEntity entity, bool isSelected);
}
