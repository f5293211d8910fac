/*
 * Starts the pre-race countdown at 4 once every expected car is loaded; each Car added outside a
 * session compares the Car group with carsCount.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class StartToPlayStateSystem : ReactiveSystem<CarEntity> {

    private readonly IGroup<CarEntity> loadedCars;
    private readonly GameContext gameContext;
    private readonly CarContext carContext;

    public StartToPlayStateSystem(Contexts contexts, Services services) : base(contexts.car) {
        loadedCars = contexts.car.GetGroup(CarMatcher.Car);
        gameContext = contexts.game;
        carContext = contexts.car;
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Car.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return !gameContext.isSession && entity.hasCar;
    }

    protected override void Execute(List<CarEntity> entities) {
        // Example: carsCount 4 with only 3 cars loaded returns; the fourth car sets the countdown.
        if(loadedCars.count < carContext.carsCount.value) {
            return;
        }

        gameContext.SetTimeToStartGame(4);
    }
}
