/*
 * Counts down cooldowns on game mode entities by unscaled delta each frame, removing TimeRemaining
 * once it reaches zero or below.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameModeCooldownReduceUpdateSystem : IExecuteSystem {

    private readonly ITimeService timeService;
    private readonly IGroup<GameEntity> cooldownModes;
    private readonly List<GameEntity> modesBuffer;

    public GameModeCooldownReduceUpdateSystem(Contexts contexts, Services services) {
        timeService = services.TimeService;
        cooldownModes = contexts.game.GetGroup(GameMatcher.AllOf(
            GameMatcher.GameMode, GameMatcher.TimeRemaining));
        modesBuffer = new List<GameEntity>();
    }

    public void Execute() {
        float timeUnscaled = timeService.UnscaledDeltaTime();

        // Iterates a buffered copy because removing TimeRemaining drops the entity from the group
        // mid-loop.
        foreach (GameEntity entity in cooldownModes.GetEntities(modesBuffer)) {
            entity.ReplaceTimeRemaining(entity.timeRemaining.value - timeUnscaled);

            if(entity.timeRemaining.value <= 0) {
                entity.RemoveTimeRemaining();
            }
        }
    }
}
