/*
 * Rebuilds the default local notifications when the unique GameFocus flag is set in the game
 * context.
 */
using System.Collections.Generic;
using Entitas;

public sealed class UpdateNotificationsSystem : ReactiveSystem<GameEntity> {

    private readonly LocalNotificationService localNotificationService;

    public UpdateNotificationsSystem(Contexts contexts, Services services) : base(contexts.game) {
        localNotificationService = services.LocalNotificationService;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.GameFocus);
    }

    protected override bool Filter(GameEntity entity) {
        // Skips the batch if the flag was cleared again before this system ran, so only a
        // still-focused game refreshes.
        return entity.isGameFocus;
    }

    protected override void Execute(List<GameEntity> entities) {
        localNotificationService.UpdateDefaultNotifications();
    }
}
