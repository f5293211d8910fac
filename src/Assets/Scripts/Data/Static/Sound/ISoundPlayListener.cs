using UnityEngine;

/// <summary>
/// Callback raised when a sound entity is marked to play.
/// </summary>
public interface ISoundPlayListener {
    void OnSoundPlay(SoundEntity entity);
}
