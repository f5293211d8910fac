/*
 * Creates one game entity per mode in Assets.gameModesOrder and gives each cooldown mode still
 * locked a TimeRemaining of its unlock time minus the current timestamp.
 */
using Entitas;
using static Data;

public sealed class GameModeInitializeSystem : IInitializeSystem {

    private readonly GameContext gameContext;
    private readonly GameService gameService;
    private readonly ITimeService timeService;

    public GameModeInitializeSystem(Contexts contexts, Services services) {
        gameContext = contexts.game;
        gameService = services.GameService;
        timeService = services.TimeService;
    }

    public void Initialize() {
        long timestamp = timeService.Timestamp();
        foreach (GameMode mode in Assets.gameModesOrder) {
            GameEntity modeEntity = gameContext.CreateEntity();
            modeEntity.AddGameMode(mode);
            
            if(gameService.IsCooldownMode(mode)) {
                long time = gameService.GetCooldownModeUnlockTime(mode) - timestamp;
                // Example: unlock 1000 and now 940 gives 60; now 1000 or later adds no
                // TimeRemaining.
                if(time > 0) {
                    modeEntity.AddTimeRemaining(time);
                }
            }
        }
    }
}
