using UnityEngine;

/// <summary>
/// Callback raised when an ability entity's rocket launch component is removed.
/// </summary>
public interface IRocketLaunchRemovedListener {
    void OnRocketLaunchRemoved(AbilityEntity entity);
}
