using UnityEngine;

/// <summary>
/// Callback that receives any UI entity together with its card type.
/// </summary>
public interface IUiAnyCardListener {
    void OnAnyCard(UiEntity entity, CardType type);
}
