using UnityEngine;

/// <summary>
/// Callback that receives a scenario entity and its remaining time as a float.
/// </summary>
public interface IScenarioTimeRemainingListener {
    void OnTimeRemaining(ScenarioEntity entity, float value);
}
