using UnityEngine;

/// <summary>
/// Callback OnAnyVibration, giving a MetaEntity and an isSelected flag.
/// </summary>
public interface IAnyVibrationListener {
    void OnAnyVibration(MetaEntity entity, bool isSelected);
}
