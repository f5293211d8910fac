/*
 * At startup initializes LLNotificationManager, then enables notifications through the service, so
 * they start enabled until a Notification choice is seen.
 */
using Entitas;
using UnityEngine;

public sealed class NotificationInitSystem : IInitializeSystem {

    private readonly LocalNotificationService localNotificationService;

    public NotificationInitSystem(Contexts contexts, Services services) {
        localNotificationService = services.LocalNotificationService;
    }

    public void Initialize() {
        LLNotificationManager.Init();
        localNotificationService.EnableNotifications();
    }
}
