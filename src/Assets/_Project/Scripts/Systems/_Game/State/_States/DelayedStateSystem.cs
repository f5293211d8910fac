/*
 * Applies a queued game state after a delay: counts down TimeRemaining on the delayed state
 * entity, then at zero or below switches state through GameService and removes the queue. The
 * entity must carry TimeRemaining.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


public sealed class DelayedStateSystem : IExecuteSystem {

    private readonly GameContext gameContext;
    private readonly ITimeService timeService;
    private readonly GameService gameService;

    public DelayedStateSystem(Contexts contexts, Services services) {
        gameContext = contexts.game;
        timeService = services.TimeService;
        gameService = services.GameService;
    }

    public void Execute() {
        if(!gameContext.hasDelayedState) {
            return;
        }

        GameEntity delayedStateEntity = gameContext.delayedStateEntity;
        delayedStateEntity.ReplaceTimeRemaining(delayedStateEntity.timeRemaining.value - timeService.DeltaTime());

        if(delayedStateEntity.timeRemaining.value <= 0) {
            // The state is read before removal, since removal drops the component.
            gameService.SetGameStateWithSwitchPlane(gameContext.delayedState.value);
            gameContext.RemoveDelayedState();
        }
    }
}
