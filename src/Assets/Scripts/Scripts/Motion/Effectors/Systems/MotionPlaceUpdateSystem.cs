/*
 * Each frame, ranks every placed car (one that has a position and is neither offscreen nor
 * destroyed) using the comparer's order, and stores the rank as Place.
 */
using Entitas;
using System.Collections.Generic;

public sealed class MotionPlaceUpdateSystem : IExecuteSystem
{
    private readonly IGroup<CarEntity> placedCars;

    private readonly List<CarEntity> placedCarsBuffer;
    private readonly PositionablesXComparer<CarEntity> carsComparer;
    
    public MotionPlaceUpdateSystem(Contexts contexts, Services services)
    {
        placedCars = contexts.car.GetGroup(CarMatcher
            .AllOf(CarMatcher.Car, CarMatcher.Position)
            .NoneOf(CarMatcher.Offscreen, CarMatcher.Destroyed)
        );

        placedCarsBuffer = new List<CarEntity>();
        carsComparer = new PositionablesXComparer<CarEntity>();
    }

    public void Execute()
    {
        placedCars.GetEntities(placedCarsBuffer);
        placedCarsBuffer.Sort(carsComparer);

        for (int i = 0; i < placedCarsBuffer.Count; i++) {
            // The first car in sorted order gets the highest place and the last gets 1. For
            // example, with three cars, indices 0, 1 and 2 give places 3, 2 and 1.
            placedCarsBuffer[i].ReplacePlace(placedCarsBuffer.Count - i);
        }
    }
}
