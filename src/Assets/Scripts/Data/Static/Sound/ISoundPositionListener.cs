using UnityEngine;

/// <summary>
/// Callback that receives a sound entity and its Vector3 position.
/// </summary>
public interface ISoundPositionListener {
    void OnPosition(SoundEntity entity, Vector3 value);
}
