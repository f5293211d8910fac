using UnityEngine;

/// <summary>
/// Callback OnAnySession, with the GameEntity as its sole argument.
/// </summary>
public interface IAnySessionListener {
    void OnAnySession(GameEntity entity);
}
