/*
 * Marks each game entity that carries a GameNotification as destroyed during every cleanup pass,
 * so each notification made by the notification systems is flagged for destruction at the first
 * cleanup pass after it appears.
 */
using Entitas;

public sealed class GameNotificationCleanupSystem : ICleanupSystem
{
    private readonly IGroup<GameEntity> gameNotifications;

    public GameNotificationCleanupSystem(Contexts contexts, Services services)
    {
        gameNotifications = contexts.game.GetGroup(GameMatcher.GameNotification);
    }

    public void Cleanup()
    {
        foreach (var gameNotification in gameNotifications)
        {
            gameNotification.isDestroyed = true;
        }

    }
}
