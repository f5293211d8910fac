using UnityEngine;

/// <summary>
/// Callback raised when a sound entity's looping mark is removed.
/// </summary>
public interface ISoundLoopingRemovedListener {
    void OnSoundLoopingRemoved(SoundEntity entity);
}
