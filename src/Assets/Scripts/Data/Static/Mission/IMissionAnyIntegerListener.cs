using UnityEngine;

/// <summary>
/// Callback OnAnyInteger, giving a MissionEntity and an int value.
/// </summary>
public interface IMissionAnyIntegerListener {
    void OnAnyInteger(MissionEntity entity, int value);
}
