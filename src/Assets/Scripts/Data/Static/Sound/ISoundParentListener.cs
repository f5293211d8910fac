using UnityEngine;

/// <summary>
/// Callback for a sound entity's new parent Transform and its worldPositionStays flag.
/// </summary>
public interface ISoundParentListener {
    void OnParent(SoundEntity entity, Transform value, bool worldPositionStays);
}
