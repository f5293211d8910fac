using UnityEngine;

/// <summary>
/// Callback raised when a sound entity is marked as muted.
/// </summary>
public interface ISoundMutedListener {
    void OnSoundMuted(SoundEntity entity);
}
