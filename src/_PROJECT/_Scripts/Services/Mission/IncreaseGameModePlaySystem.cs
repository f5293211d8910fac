/*
 * Counts finished races per game mode toward GameModePlay missions. Any RaceResult on the player's
 * game entity outside the tutorial counts, whatever the outcome. Each Active GameModePlay mission
 * whose GameMode equals the active game mode is then raised by one.
 */
using System.Collections.Generic;
using Entitas;

public sealed class IncreaseGameModePlaySystem : ReactiveSystem<GameEntity>
{
    private readonly GameContext gameContext;
    private readonly IGroup<MissionEntity> missionsWithGameModePlay;
    private readonly List<MissionEntity> missionsWithGameModePlayBuffer;

    public IncreaseGameModePlaySystem(Contexts contexts, Services services) : base(contexts.game)
    {
        gameContext = contexts.game;
        missionsWithGameModePlay = contexts.mission.GetGroup(MissionMatcher.AllOf(
            MissionMatcher.GameMode,
            MissionMatcher.Quantity,
            MissionMatcher.MissionState,
            MissionMatcher.MissionType
        ));
        missionsWithGameModePlayBuffer = new List<MissionEntity>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(
            GameMatcher.Player,
            GameMatcher.RaceResult
        ));
    }
    
    protected override bool Filter(GameEntity entity)
    {
        // Unlike the first-place and staying-alive counters, the result type is not checked here,
        // so a loss still counts as a play.
        return entity.isPlayer && entity.hasRaceResult && !gameContext.hasTutorial;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            foreach (MissionEntity mission in missionsWithGameModePlay.GetEntities(missionsWithGameModePlayBuffer))
            {
                if (mission.missionState.value == MissionState.Active &&
                    gameContext.activeGameMode.value == mission.gameMode.value &&
                    mission.missionType.value == MissionType.GameModePlay)
                {
                    // For example, finishing a race in a mode that two Active GameModePlay
                    // missions share raises both of them by one.
                    mission.ReplaceQuantity(mission.quantity.value + 1, mission.quantity.maxValue);
                }
            }
        }
    }
}
