using UnityEngine;

/// <summary>
/// Callback raised when a sound entity is marked as paused.
/// </summary>
public interface ISoundPauseListener {
    void OnSoundPause(SoundEntity entity);
}
