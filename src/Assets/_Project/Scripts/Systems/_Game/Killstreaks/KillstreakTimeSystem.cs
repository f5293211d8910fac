/*
 * Each frame subtracts the time service's delta from the killstreak entity's TimeRemaining and
 * removes the Killstreak at zero or below; without both, it does nothing.
 */
using Entitas;

public sealed class KillstreakTimeSystem : IExecuteSystem {

    private readonly GameContext gameContext;
    private readonly ITimeService timeService;

    public KillstreakTimeSystem(Contexts contexts, Services services) {
        gameContext = contexts.game;
        timeService = services.TimeService;
    }

    public void Execute() {
        if(!gameContext.hasKillstreak || !gameContext.killstreakEntity.hasTimeRemaining) {
            return;
        }

        gameContext.killstreakEntity
            .ReplaceTimeRemaining(gameContext.killstreakEntity.timeRemaining.value - timeService.DeltaTime());

        if(gameContext.killstreakEntity.timeRemaining.value <= 0) {
            gameContext.RemoveKillstreak();
        }
    }
}
