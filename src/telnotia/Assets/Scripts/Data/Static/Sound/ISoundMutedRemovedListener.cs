using UnityEngine;

/// <summary>
/// Callback raised when a sound entity's muted mark is removed.
/// </summary>
public interface ISoundMutedRemovedListener {
    void OnSoundMutedRemoved(SoundEntity entity);
}
