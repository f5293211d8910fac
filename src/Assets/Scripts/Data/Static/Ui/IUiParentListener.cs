using UnityEngine;

/// <summary>
/// Callback for a UI entity's new parent Transform and its worldPositionStays flag.
/// </summary>
public interface IUiParentListener {
    void OnParent(UiEntity entity, Transform value, bool worldPositionStays);
}
