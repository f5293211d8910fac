using UnityEngine;

/// <summary>
/// Callback OnAnyFinishFlag, which takes only the LocationEntity.
/// </summary>
public interface IAnyFinishFlagListener {
    void OnAnyFinishFlag(LocationEntity entity);
}
