/*
 * Counts down the running session's TimeRemaining each frame, scaled by the session entity's own
 * TimeScale, and clears the Session flag at zero or below. Sessions without TimeRemaining are
 * never ended here; teardown clears the flag.
 */
using Entitas;
using UnityEngine;


public sealed class SessionUpdateSystem : IExecuteSystem, ITearDownSystem {

    private readonly ITimeService timeService;
    private readonly IGroup<GameEntity> sessions;
    private readonly GameContext gameContext;

    public SessionUpdateSystem(Contexts contexts, Services services) {
        gameContext = contexts.game;
        timeService = services.TimeService;
    }

    public void Execute() {
        if(!gameContext.isSession || !gameContext.sessionEntity.hasTimeRemaining) {
            return;
        }

        // Example: delta 0.02 with TimeScale 0.5 removes 0.01.
        float deltaTime = timeService.DeltaTime() * (!gameContext.sessionEntity.hasTimeScale ? 1 : gameContext.sessionEntity.timeScale.value);

        float time = gameContext.sessionEntity.timeRemaining.value - deltaTime;
        gameContext.sessionEntity.ReplaceTimeRemaining(time);
        
        if(gameContext.sessionEntity.timeRemaining.value <= 0) {
            gameContext.isSession = false;
        }
    }

    public void TearDown() {
        gameContext.isSession = false;
    }
}
