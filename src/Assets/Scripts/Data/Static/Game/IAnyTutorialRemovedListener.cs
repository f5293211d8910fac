using UnityEngine;

/// <summary>
/// Callback OnAnyTutorialRemoved, which takes only the GameEntity.
/// </summary>
public interface IAnyTutorialRemovedListener {
    void OnAnyTutorialRemoved(GameEntity entity);
}
