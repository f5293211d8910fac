using UnityEngine;

/// <summary>
/// Callback that receives a scenario entity and its target ability entity.
/// </summary>
public interface IScenarioAbilityTargetListener {
    void OnAbilityTarget(ScenarioEntity entity, AbilityEntity value);
}
