using UnityEngine;

/// <summary>
/// Callback OnInteger, giving a MissionEntity and an int value.
/// </summary>
public interface IMissionIntegerListener {
    void OnInteger(MissionEntity entity, int value);
}
