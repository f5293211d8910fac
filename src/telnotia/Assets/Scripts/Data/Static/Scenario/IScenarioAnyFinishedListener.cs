using UnityEngine;

/// <summary>
/// Callback raised with any scenario entity that is marked as finished.
/// </summary>
public interface IScenarioAnyFinishedListener {
    void OnAnyFinished(ScenarioEntity entity);
}
