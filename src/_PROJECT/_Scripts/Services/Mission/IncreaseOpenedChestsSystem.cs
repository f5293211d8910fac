/*
 * Counts opened chests toward OpenChest missions. A meta entity losing its StartOpenChest flag
 * marks a chest opening. Once the tutorial is completed, each Active OpenChest mission is raised
 * by one for each such entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class IncreaseOpenedChestsSystem : ReactiveSystem<MetaEntity>
{
    private readonly GameContext gameContext;
    private readonly IGroup<MissionEntity> missionsWithOpenChest;
    private readonly List<MissionEntity> missionsWithOpenChestBuffer;

    public IncreaseOpenedChestsSystem(Contexts contexts, Services services) : base(contexts.meta)
    {
        gameContext = contexts.game;
        missionsWithOpenChest = contexts.mission.GetGroup(MissionMatcher.AllOf(
            MissionMatcher.MissionState,
            MissionMatcher.MissionType,
            MissionMatcher.Quantity
        ));
        missionsWithOpenChestBuffer = new List<MissionEntity>();
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
    {
        // The trigger is the flag's removal, so a chest counts when StartOpenChest goes away, not
        // when it is set.
        return context.CreateCollector(MetaMatcher.StartOpenChest.Removed());
    }
    
    protected override bool Filter(MetaEntity entity)
    {
        // The tutorial check reads Data.Tutorial rather than the game context. The flag test drops
        // entities that were flagged again before Execute ran.
        return !entity.isStartOpenChest && Data.Tutorial.IsTutorialCompleted;
    }

    protected override void Execute(List<MetaEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            foreach (MissionEntity mission in missionsWithOpenChest.GetEntities(missionsWithOpenChestBuffer))
            {
                if (mission.missionState.value == MissionState.Active &&
                    mission.missionType.value == MissionType.OpenChest)
                {
                    // Several chests finishing in the same frame each add one to every matching
                    // mission.
                    mission.ReplaceQuantity(mission.quantity.value + 1, mission.quantity.maxValue);
                }
            }
        }
    }
}
