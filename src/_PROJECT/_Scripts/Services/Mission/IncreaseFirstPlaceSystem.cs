/*
 * Counts player wins toward FirstPlace missions. When the player's game entity gains a RaceResult,
 * Filter accepts a first place or all bots destroyed, outside the tutorial. Each Active FirstPlace
 * mission whose GameMode equals the game mode currently active in the game context is then raised
 * by one.
 */
using System.Collections.Generic;
using Entitas;

public sealed class IncreaseFirstPlaceSystem : ReactiveSystem<GameEntity>
{
    private readonly GameContext gameContext;
    private readonly IGroup<MissionEntity> missionsWithFirstPlace;
    private readonly List<MissionEntity> missionsWithFirstPlaceBuffer;

    public IncreaseFirstPlaceSystem(Contexts contexts, Services services) : base(contexts.game)
    {
        gameContext = contexts.game;
        missionsWithFirstPlace = contexts.mission.GetGroup(MissionMatcher.AllOf(
            MissionMatcher.MissionType,
            MissionMatcher.Quantity,
            MissionMatcher.MissionState,
            MissionMatcher.GameMode
        ));
        missionsWithFirstPlaceBuffer = new List<MissionEntity>();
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
        // Both result types count as a win here, so destroying every bot advances the mission just
        // as finishing first does.
        return entity.isPlayer && entity.hasRaceResult && (entity.raceResult.type == RaceResultType.FirstPlace ||
                                                           entity.raceResult.type == RaceResultType.AllBotsDestroyed) && !gameContext.hasTutorial;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            foreach (MissionEntity mission in missionsWithFirstPlace.GetEntities(missionsWithFirstPlaceBuffer))
            {
                if (mission.missionState.value == MissionState.Active &&
                    mission.missionType.value == MissionType.FirstPlace &&
                    gameContext.activeGameMode.value == mission.gameMode.value)
                {
                    // The increment happens once per player result entity collected, so each
                    // winning race adds one to each matching mission.
                    mission.ReplaceQuantity(mission.quantity.value + 1, mission.quantity.maxValue);
                }
            }
        }
    }
}
