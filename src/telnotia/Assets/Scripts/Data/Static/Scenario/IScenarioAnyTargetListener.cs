using UnityEngine;

/// <summary>
/// Callback that receives any scenario entity and its target car entity.
/// </summary>
public interface IScenarioAnyTargetListener {
    void OnAnyTarget(ScenarioEntity entity, CarEntity value);
}
