using UnityEngine;

/// <summary>
/// Callback raised when a sound entity's ability handler component is removed.
/// </summary>
public interface ISoundAbilityHandlerRemovedListener {
    void OnAbilityHandlerRemoved(SoundEntity entity);
}
