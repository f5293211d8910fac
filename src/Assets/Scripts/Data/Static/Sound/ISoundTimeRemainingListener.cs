using UnityEngine;

/// <summary>
/// Callback that receives a sound entity and its remaining time as a float.
/// </summary>
public interface ISoundTimeRemainingListener {
    void OnTimeRemaining(SoundEntity entity, float value);
}
