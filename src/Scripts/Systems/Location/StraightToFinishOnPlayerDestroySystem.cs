/*
 * Reacts when a car entity gets the Destroyed flag, and only outside Pursuit mode and only for the
 * player's car. It finds the largest x among cars with a Position and makes sure a finish sits no
 * more than 120 units ahead of it. If no finish exists yet, one is created; otherwise an existing
 * finish that is too far away is pulled back.
 */
using Entitas;
using System.Collections.Generic;

public sealed class StraightToFinishOnPlayerDestroySystem : ReactiveSystem<CarEntity> {

    readonly GameContext gameContext;
    readonly LocationContext locationContext;

    readonly IGroup<CarEntity> cars;

    readonly LocationService locationService;

    public StraightToFinishOnPlayerDestroySystem(Contexts contexts, Services services) : base(contexts.car) {
        gameContext = contexts.game;
        locationContext = contexts.location;

        cars = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Position));

        locationService = services.LocationService;
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Destroyed);
    }

    protected override bool Filter(CarEntity entity) {
        // Entity flags are checked again because the car may have changed between collection and
        // execution.
        return gameContext.activeGameMode.value != GameMode.Pursuit && entity.isPlayer && entity.isDestroyed;
    }

    protected override void Execute(List<CarEntity> entities) {
        // If no car has a Position, maxOffset stays at float.MinValue and is still passed on.
        float maxOffset = float.MinValue;
        foreach(var car in cars) {
            if(car.position.value.x > maxOffset) {
                maxOffset = car.position.value.x;
            }
        }

        if(!locationContext.isFinishFlag) {
            locationService.CreateWorldFinish(maxOffset, 120f);
        } else {
            var finishPosition = locationContext.finishFlagEntity.position.value;
            // Example: finish at x=500 and lead car at 300 gives a gap of 200, more than 120, so
            // the finish moves to 420; a finish at 380 stays where it is.
            if(finishPosition.x - maxOffset > 120f) {
                finishPosition.x = maxOffset + 120f;
                locationContext.finishFlagEntity.ReplacePosition(finishPosition);
            }
        }
    }
}
