using UnityEngine;

/// <summary>
/// Callback raised when a sound entity is marked to stop.
/// </summary>
public interface ISoundStopListener {
    void OnSoundStop(SoundEntity entity);
}
