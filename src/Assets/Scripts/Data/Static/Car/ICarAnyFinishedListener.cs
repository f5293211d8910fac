using UnityEngine;

/// <summary>
/// Callback OnAnyFinished, whose only parameter is the CarEntity.
/// </summary>
public interface ICarAnyFinishedListener {
    void OnAnyFinished(CarEntity entity);
}
