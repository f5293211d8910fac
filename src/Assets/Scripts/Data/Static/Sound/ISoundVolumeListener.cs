using UnityEngine;

/// <summary>
/// Callback that receives a sound entity and its volume as a float.
/// </summary>
public interface ISoundVolumeListener {
    void OnSoundVolume(SoundEntity entity, float value);
}
