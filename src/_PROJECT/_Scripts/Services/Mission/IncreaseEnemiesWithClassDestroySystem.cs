/*
 * Counts destructions of enemy cars of a given class toward EnemyClassDestroy missions. Triggering
 * and filtering are the same as in the plain enemy-destruction counter. For each destroyed car
 * that is not the player's, the car's class is looked up from its type in the car data. Only
 * Active EnemyClassDestroy missions with that same CarClass are raised by one.
 */
using System.Collections.Generic;
using Entitas;

public sealed class IncreaseEnemiesWithClassDestroySystem : ReactiveSystem<CarEntity>
{
    private readonly GameContext gameContext;
    private readonly IGroup<MissionEntity> missionsWithEnemyClassDestroyed;
    private readonly List<MissionEntity> missionsWithEnemyClassDestroyedBuffer;

    public IncreaseEnemiesWithClassDestroySystem(Contexts contexts, Services services) : base(contexts.car)
    {
        gameContext = contexts.game;
        // CarClass is part of the group, so every mission compared below has a class to read.
        missionsWithEnemyClassDestroyed = contexts.mission.GetGroup(MissionMatcher.AllOf(
            MissionMatcher.MissionType,
            MissionMatcher.Quantity,
            MissionMatcher.MissionState,
            MissionMatcher.CarClass
        ));
        missionsWithEnemyClassDestroyedBuffer = new List<MissionEntity>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        return context.CreateCollector(CarMatcher.Car.Added(),
            CarMatcher.Destroyed.Added(),
            CarMatcher.Player.Removed()
        );
    }
    
    protected override bool Filter(CarEntity entity)
    {
        return entity.hasCar && entity.isDestroyed && !entity.isPlayer && !gameContext.hasTutorial;
    }

    protected override void Execute(List<CarEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            foreach (MissionEntity mission in missionsWithEnemyClassDestroyed.GetEntities(missionsWithEnemyClassDestroyedBuffer))
            {
                if (mission.missionState.value == MissionState.Active &&
                    mission.missionType.value == MissionType.EnemyClassDestroy &&
                    Data.Cars.GetCarData(entities[i].car.type).classType == mission.carClass.type)
                {
                    // A destruction can advance several missions at once if more than one Active
                    // mission shares that class.
                    mission.ReplaceQuantity(mission.quantity.value + 1, mission.quantity.maxValue);
                }
            }
        }
    }
}
