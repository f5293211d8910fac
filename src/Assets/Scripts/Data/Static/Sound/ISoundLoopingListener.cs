using UnityEngine;

/// <summary>
/// Callback raised when a sound entity is marked as looping.
/// </summary>
public interface ISoundLoopingListener {
    void OnSoundLooping(SoundEntity entity);
}
