/*
 * Counts races the player survives toward StayingAlive missions. When the player's game entity
 * gains a RaceResult other than PlayerDestroyed, outside the tutorial, each Active StayingAlive
 * mission whose GameMode equals the active game mode is raised by one.
 */
using System.Collections.Generic;
using Entitas;

public sealed class IncreaseStayingAliveSystem : ReactiveSystem<GameEntity>
{
    private readonly GameContext gameContext;
    private readonly IGroup<MissionEntity> missionsWithStayingAlive;
    private readonly List<MissionEntity> missionsWithStayingAliveBuffer;

    public IncreaseStayingAliveSystem(Contexts contexts, Services services) : base(contexts.game)
    {
        gameContext = contexts.game;
        missionsWithStayingAlive = contexts.mission.GetGroup(MissionMatcher.AllOf(
            MissionMatcher.MissionType,
            MissionMatcher.MissionState,
            MissionMatcher.Quantity,
            MissionMatcher.GameMode
        ));
        missionsWithStayingAliveBuffer = new List<MissionEntity>();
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
        // Any result except the player's destruction counts, including results where the player
        // did not win.
        return entity.isPlayer && entity.hasRaceResult && entity.raceResult.type != RaceResultType.PlayerDestroyed && !gameContext.hasTutorial;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            foreach (MissionEntity mission in missionsWithStayingAlive.GetEntities(missionsWithStayingAliveBuffer))
            {
                if (mission.missionState.value == MissionState.Active &&
                    mission.missionType.value == MissionType.StayingAlive &&
                    gameContext.activeGameMode.value == mission.gameMode.value)
                {
                    mission.ReplaceQuantity(mission.quantity.value + 1, mission.quantity.maxValue);
                }
            }
        }
    }
}
