using UnityEngine;

/// <summary>
/// Callback raised when a sound entity's pause mark is removed.
/// </summary>
public interface ISoundPauseRemovedListener {
    void OnSoundPauseRemoved(SoundEntity entity);
}
