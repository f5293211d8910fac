using UnityEngine;

/// <summary>
/// Callback raised with a UI entity when it registers a hit.
/// </summary>
public interface IUiHitListener {
    void OnHit(UiEntity entity);
}
