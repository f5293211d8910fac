using UnityEngine;

/// <summary>
/// Callback that receives a UI entity and its Vector3 point target.
/// </summary>
public interface IUiPointTargetListener {
    void OnPointTarget(UiEntity entity, Vector3 value);
}
