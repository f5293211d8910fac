/*
 * Starts play when the countdown component is removed: sets world motion speed, opens a session,
 * gives Default and Boss a session timer from the location, switches to the Game state and
 * releases every car held by a TimeScale. Teardown clears collected changes so a leftover removal
 * can't start the next game.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class StartGameSystem : ReactiveSystem<GameEntity>, ITearDownSystem {

    private readonly LocationContext locationContext;
    private readonly GameContext gameContext;
    private readonly MotionContext motionContext;
    private readonly CarContext carContext;
    private readonly IGroup<CarEntity> timeScaledCars;
    private readonly SoundService soundService;

    public StartGameSystem(Contexts contexts, Services services) : base(contexts.game) {
        locationContext = contexts.location;
        motionContext = contexts.motion;
        gameContext = contexts.game;
        timeScaledCars = contexts.car.GetGroup(CarMatcher.TimeScale);
        soundService = services.SoundService;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.TimeToStartGame.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // Checks the context, not the entity, so a countdown set again before execution cancels
        // the start.
        return !gameContext.hasTimeToStartGame;
    }

    protected override void Execute(List<GameEntity> entities) {
        motionContext.ReplaceCarsMotionWorld(Data.CarsMotion.WorldSpeed);
        // Must come before AddTimeRemaining below, because setting the flag is what makes
        // sessionEntity available.
        gameContext.isSession = true;

        GameMode gameMode = gameContext.activeGameMode.value;
        switch (gameMode) {
            case GameMode.Default:
            case GameMode.Boss:
                gameContext.sessionEntity.AddTimeRemaining(locationContext.locationEntity.initSessionTime.value);
                break;
            // Other modes get no timer, so SessionUpdateSystem never times out their session.
            default:
                break;
        }

        gameContext.ReplaceGameState(GameState.Game);

        // GetEntities returns an array snapshot, needed because RemoveTimeScale drops each car
        // from the group.
        foreach (CarEntity car in timeScaledCars.GetEntities()) {
            car.RemoveTimeScale();
            car.isSpeedBoost = true;
            if(car.hasCarStartType) {
                car.RemoveCarStartType();
            }

            soundService.PlaySound("car_start");
            // The player car gets its race distance shifted and a looping drive sound; other cars
            // have their sounds stopped.
            if(car.isPlayer) {
                CorrectDistanceToFinish(car);
                soundService.PlaySoundCar("car_drive", car, true);
            } else {
                soundService.StopSoundsCar(car);
            }
        }
    }

    private void CorrectDistanceToFinish(CarEntity playerCar) {
        if(!locationContext.locationEntity.hasCalculatedDistanceRace) {
            return;
        }
        
        // Example: distance 500 and player x 12 give 512.
        locationContext.locationEntity.calculatedDistanceRace.value += playerCar.position.value.x;
    }

    public void TearDown() {
        Clear();
    }
}
