/*
 * Counts destructions of enemy cars toward EnemyDestroy missions. A car entity is collected when
 * it gains Car or Destroyed, or loses Player. Filter then keeps only destroyed cars that are not
 * the player's, outside the tutorial. Each kept car raises the quantity of every Active
 * EnemyDestroy mission by one.
 */
using System.Collections.Generic;
using Entitas;

public sealed class IncreaseEnemiesDestroyedSystem : ReactiveSystem<CarEntity>
{
    private readonly GameContext gameContext;
    private readonly IGroup<MissionEntity> missionsWithEnemyDestroyed;
    private readonly List<MissionEntity> missionsWithEnemyDestroyedBuffer;

    public IncreaseEnemiesDestroyedSystem(Contexts contexts, Services services) : base(contexts.car)
    {
        gameContext = contexts.game;
        missionsWithEnemyDestroyed = contexts.mission.GetGroup(MissionMatcher.AllOf(
            MissionMatcher.MissionType,
            MissionMatcher.Quantity,
            MissionMatcher.MissionState
        ));
        missionsWithEnemyDestroyedBuffer = new List<MissionEntity>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        // The three events cover whichever order a car ends up both destroyed and not the
        // player's. An entity caught by more than one event still appears only once per Execute.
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
            foreach (MissionEntity mission in missionsWithEnemyDestroyed.GetEntities(missionsWithEnemyDestroyedBuffer))
            {
                if (mission.missionState.value == MissionState.Active &&
                    mission.missionType.value == MissionType.EnemyDestroy)
                {
                    // The increment happens once per destroyed car, so two enemies destroyed in
                    // the same frame add two.
                    mission.ReplaceQuantity(mission.quantity.value + 1, mission.quantity.maxValue);
                }
            }
        }
    }
}
