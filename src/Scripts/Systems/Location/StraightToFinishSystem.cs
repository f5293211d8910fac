/*
 * Once the Session flag is removed from a game entity, places the world finish ahead of the car
 * that is furthest along x. The distance comes from the location entity's
 * initStraightToFinishDistance.
 */
using Entitas;
using System.Collections.Generic;

public sealed class StraightToFinishSystem : ReactiveSystem<GameEntity> {

    readonly LocationContext locationContext;
    readonly GameContext gameContext;

    readonly IGroup<CarEntity> cars;

    readonly LocationService locationService;

    public StraightToFinishSystem(Contexts contexts, Services services) : base(contexts.game) {
        locationContext = contexts.location;
        gameContext = contexts.game;

        cars = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Position));

        locationService = services.LocationService;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        // Fires when Session is removed, not when it is added.
        return context.CreateCollector(GameMatcher.Session.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // The filter checks only game-context state: no start countdown, no session, and the state
        // is Game. Every collected entity passes or fails together.
        return !gameContext.hasTimeToStartGame && !gameContext.isSession && gameContext.gameState.state == GameState.Game;
    }

    protected override void Execute(List<GameEntity> entities) {
        float maxOffset = float.MinValue;
        foreach(var car in cars) {
            if(car.position.value.x > maxOffset) {
                maxOffset = car.position.value.x;
            }
        }

        // Needs both the unique location entity and its InitStraightToFinishDistance to be
        // present.
        locationService.CreateWorldFinish(maxOffset, locationContext.locationEntity.initStraightToFinishDistance.value);
    }

}
