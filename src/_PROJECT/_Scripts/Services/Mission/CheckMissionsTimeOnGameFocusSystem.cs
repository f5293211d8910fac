/*
 * When the game gains focus, each saved mission record is matched to the live timed mission with
 * the same index, and MissionsService rechecks that mission's timer. The mission's Integer
 * component serves as the index for the match. The nested loops compare every saved record with
 * every timed mission, and a saved record with no live match is skipped.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CheckMissionsTimeOnGameFocusSystem : ReactiveSystem<GameEntity>
{
    private readonly MissionsService missionsService;

    public CheckMissionsTimeOnGameFocusSystem(Contexts contexts, Services services) : base(contexts.game)
    {
        missionsService = services.MissionsService;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.GameFocus);
    }
    
    protected override bool Filter(GameEntity entity)
    {
        return entity.isGameFocus;
    }
    
    protected override void Execute(List<GameEntity> entities)
    {
        // The collected focus entities are never read, so this body runs once per batch however
        // many focus entities were gathered.
        List<MissionEntity> missions = missionsService.TimedMissions;
        List<BaseMission> savedMissions = missionsService.GetSavedMissions();

        for (int i = 0, count = savedMissions.Count; i < count; i++)
        {
            for (int j = 0, count1 = missions.Count; j < count1; j++)
            {
                if (missions[j].integer.value == savedMissions[i].index)
                {
                    missionsService.CheckMissionTime(missions[j], savedMissions[i]);
                }
            }
        }
    }
}
