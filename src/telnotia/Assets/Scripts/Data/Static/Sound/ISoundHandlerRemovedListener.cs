using UnityEngine;

/// <summary>
/// Callback raised when a sound entity's handler component is removed.
/// </summary>
public interface ISoundHandlerRemovedListener {
    void OnHandlerRemoved(SoundEntity entity);
}
