using UnityEngine;

/// <summary>
/// Callback that receives an ability entity and a float time when a rocket launches.
/// </summary>
public interface IRocketLaunchListener {
    void OnRocketLaunch(AbilityEntity entity, float time);
}
