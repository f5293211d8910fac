using UnityEngine;

/// <summary>
/// Callback that receives a UI entity and its Vector3 position.
/// </summary>
public interface IUiPositionListener {
    void OnPosition(UiEntity entity, Vector3 value);
}
