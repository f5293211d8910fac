using UnityEngine;

/// <summary>
/// Callback raised when a sound entity's time-remaining component is removed.
/// </summary>
public interface ISoundTimeRemainingRemovedListener {
    void OnTimeRemainingRemoved(SoundEntity entity);
}
