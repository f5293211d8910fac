/*
 * Groups the notification systems in one feature. The reactive systems execute in the listed
 * order, while GameNotificationCleanupSystem acts only in the feature's separate cleanup pass,
 * after the notifications of that update have been created.
 */
using Entitas;

public sealed class GameNotificationSystems : Feature {
    public GameNotificationSystems(Contexts contexts, Services services) {
        Add(new GameNotificationStoreUpdateSystem(contexts, services));
        Add(new GameNotificationLeagueUpdateSystem(contexts, services));
        Add(new GameNotificationMissionUpdateSystem(contexts, services));
        Add(new GameNotificationUpdateSystem(contexts, services));
        Add(new GameNotificationLeagueSystem(contexts, services));
        Add(new GameNotificationStoreButtonsSystem(contexts, services));
        Add(new GameNotificationCleanupSystem(contexts, services));
    }
}
