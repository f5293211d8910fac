using UnityEngine;

/// <summary>
/// Callback that receives a sound entity and its pitch as a float.
/// </summary>
public interface ISoundPitchListener {
    void OnSoundPitch(SoundEntity entity, float value);
}
