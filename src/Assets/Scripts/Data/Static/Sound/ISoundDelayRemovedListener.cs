using UnityEngine;

/// <summary>
/// Callback raised when a sound entity's delay component is removed.
/// </summary>
public interface ISoundDelayRemovedListener {
    void OnSoundDelayRemoved(SoundEntity entity);
}
