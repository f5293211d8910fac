using UnityEngine;

/// <summary>
/// Callback OnAnyMusic, giving a MetaEntity and an isSelected flag.
/// </summary>
public interface IAnyMusicListener {
    void OnAnyMusic(MetaEntity entity, bool isSelected);
}
