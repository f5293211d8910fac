using UnityEngine;

/// <summary>
/// Callback OnAnyNotification, giving a MetaEntity and an isSelected flag.
/// </summary>
public interface IAnyNotificationListener {
    void OnAnyNotification(MetaEntity entity, bool isSelected);
}
