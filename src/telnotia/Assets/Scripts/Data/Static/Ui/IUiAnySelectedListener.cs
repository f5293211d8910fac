using UnityEngine;

/// <summary>
/// Callback raised with any UI entity that is marked as selected.
/// </summary>
public interface IUiAnySelectedListener {
    void OnAnySelected(UiEntity entity);
}
