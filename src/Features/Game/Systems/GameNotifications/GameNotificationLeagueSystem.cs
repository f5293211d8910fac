/*
 * Publishes a League notification whenever the game state on a game entity is set to HangarMain.
 * Its count is Data.Rank.AchievedNotClaimedRewardsCount, read when the system executes. Execute
 * ignores the collected entities and creates one notification per batch, however many state
 * changes were collected.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameNotificationLeagueSystem : ReactiveSystem<GameEntity> {
    private readonly GameContext gameContext;
    private readonly GameService gameService;
    
    public GameNotificationLeagueSystem(Contexts contexts, Services services) : base(contexts.game) {
        gameContext = contexts.game;

        gameService = services.GameService;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.GameState.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.gameState.state == GameState.HangarMain;
    }

    protected override void Execute(List<GameEntity> entities) {
        gameService.CreateGameNotification(GameNotificationType.League, Data.Rank.AchievedNotClaimedRewardsCount);
    }
}
