/*
 * Records race results when cars are destroyed: every car outside Pursuit mode, and only the
 * player in Pursuit. Each destroyed car gets a game-context finish entity with a losing place, a
 * race result, a name and analytics. Outside Pursuit, if exactly one alive unfinished car remains,
 * that car is also given a finish entity and is flagged Finished.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CreateFinishDataOnCarDestroySystem : ReactiveSystem<CarEntity>
{
    private readonly GameContext gameContext;
    private readonly IGroup<CarEntity> notFinishedAliveCars;
    /// <summary>
    /// Reusable buffer that receives the surviving cars, avoiding a new list each run.
    /// </summary>
    private readonly List<CarEntity> notFinishedAliveCarsBuffer = new List<CarEntity>();
    private readonly PositionablesXComparer<CarEntity> notFinishedAliveCarsComparer = new PositionablesXComparer<CarEntity>();
    private readonly IGroup<CarEntity> finishedCars;
    private readonly CarsMotionService carsMotionService;

    public CreateFinishDataOnCarDestroySystem(Contexts contexts, Services services) : base(contexts.car)
    {
        gameContext = contexts.game;
        notFinishedAliveCars = contexts.car.GetGroup(
            CarMatcher.AllOf(
                CarMatcher.Car,
                CarMatcher.Position
            ).NoneOf(
                CarMatcher.Finished,
                CarMatcher.Destroyed
            )
        );
        finishedCars = contexts.car.GetGroup(
            CarMatcher.AllOf(
                CarMatcher.Car,
                CarMatcher.Finished
            )
        );
        carsMotionService = services.CarsMotionService;
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        return context.CreateCollector(CarMatcher.Destroyed);
    }

    protected override bool Filter(CarEntity entity)
    {
        return entity.hasCar && entity.isDestroyed && (gameContext.activeGameMode.value != GameMode.Pursuit || entity.isPlayer);
    }

    protected override void Execute(List<CarEntity> entities)
    {
        // The place is fetched once per batch and counts down per car. Example: two cars destroyed
        // together with a starting place of 5 get 5 and 4, in collector order.
        var finishPlace = carsMotionService.GetLoseFinishPlace();

        foreach (var carEntity in entities)
        {
            var finishInfoEntity = gameContext.CreateEntity();
            finishInfoEntity.AddPlace(finishPlace);
            // A destroyed player records PlayerDestroyed; a destroyed bot records
            // AllBotsDestroyed.
            finishInfoEntity.AddRaceResult(carEntity.isPlayer ? RaceResultType.PlayerDestroyed : RaceResultType.AllBotsDestroyed);
            finishInfoEntity.isPlayer = carEntity.isPlayer;
            finishInfoEntity.AddName(carEntity.name.value);
            finishInfoEntity.AddCarAnalytics(carEntity.car.type, carEntity.car.slot.shell.level, carEntity.car.data.classType);
            finishPlace--;
        }

        {
            var isPursuit = gameContext.activeGameMode.value == GameMode.Pursuit;
            // The group excludes destroyed cars, so the count already reflects the Destroyed flags
            // that triggered this run.
            if (notFinishedAliveCars.count == 1 && !isPursuit)
            {
                notFinishedAliveCars.GetEntities(notFinishedAliveCarsBuffer);
                notFinishedAliveCarsBuffer.Sort(notFinishedAliveCarsComparer);

                // With exactly one car in the buffer, the sort and the reverse loop handle just
                // that survivor.
                for (var i = notFinishedAliveCarsBuffer.Count - 1; i >= 0; i--)
                {
                    var finishInfoEntity = gameContext.CreateEntity();
                    // Place is one past the finished cars. Example: two cars already finished
                    // gives place 3.
                    finishInfoEntity.AddPlace(finishedCars.count + 1);
                    // The results are swapped relative to the destroyed case: a surviving player
                    // gets AllBotsDestroyed and a surviving bot gets PlayerDestroyed.
                    finishInfoEntity.AddRaceResult(notFinishedAliveCarsBuffer[i].isPlayer ? RaceResultType.AllBotsDestroyed : RaceResultType.PlayerDestroyed);
                    finishInfoEntity.isPlayer = notFinishedAliveCarsBuffer[i].isPlayer;
                    finishInfoEntity.AddName(notFinishedAliveCarsBuffer[i].name.value);
                    finishInfoEntity.AddCarAnalytics(notFinishedAliveCarsBuffer[i].car.type, notFinishedAliveCarsBuffer[i].car.slot.shell.level, notFinishedAliveCarsBuffer[i].car.data.classType);
                    finishInfoEntity.AddHandler(notFinishedAliveCarsBuffer[i]);
                    // Set after the place is computed, so the survivor is not counted in
                    // finishedCars for its own place.
                    notFinishedAliveCarsBuffer[i].isFinished = true;

                    // Guarded because removing an absent component fails in Entitas.
                    if (notFinishedAliveCarsBuffer[i].hasCameraTarget)
                    {
                        notFinishedAliveCarsBuffer[i].RemoveCameraTarget();
                    }
                }
            }
        }
    }
}
