using UnityEngine;

/// <summary>
/// Callback OnAnyGameNotification, giving a GameEntity and a GameNotificationType value.
/// </summary>
public interface IAnyGameNotificationListener {
    void OnAnyGameNotification(GameEntity entity, GameNotificationType value);
}
