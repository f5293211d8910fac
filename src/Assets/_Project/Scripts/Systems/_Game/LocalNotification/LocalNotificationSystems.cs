/*
 * Groups notification systems: startup enabling, chest-state and focus refreshes, and toggling
 * from the player's choice.
 */
using Entitas;


public sealed class LocalNotificationSystems : Feature {
    public LocalNotificationSystems(Contexts contexts, Services services) {
        Add(new NotificationInitSystem(contexts, services));
        Add(new NotificationChestUpdateSystem(contexts, services));
        Add(new UpdateNotificationsSystem(contexts, services));
        Add(new CheckNotificationLocalStatusSystem(contexts, services));
    }
}
