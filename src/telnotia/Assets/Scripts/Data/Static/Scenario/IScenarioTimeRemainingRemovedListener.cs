using UnityEngine;

/// <summary>
/// Callback raised when a scenario entity's time-remaining component is removed.
/// </summary>
public interface IScenarioTimeRemainingRemovedListener {
    void OnTimeRemainingRemoved(ScenarioEntity entity);
}
