using UnityEngine;

/// <summary>
/// Callback raised when any scenario entity's target component is removed.
/// </summary>
public interface IScenarioAnyTargetRemovedListener {
    void OnAnyTargetRemoved(ScenarioEntity entity);
}
