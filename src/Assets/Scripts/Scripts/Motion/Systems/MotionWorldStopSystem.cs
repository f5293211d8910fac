/*
 * Stops the scrolling car world once every car has finished and the other cars are far enough
 * ahead of the player. It reacts to cars gaining a position or being destroyed, but only while the
 * world speed is above zero. If no car is left that is unfinished and not destroyed, it finds the
 * smallest x gap from the player to any other live car. When that gap is at least 100, it sets the
 * world speed to zero and freezes those cars' time scales.
 */
using Entitas;
using System.Collections.Generic;

using UnityEngine;

public class MotionWorldStopSystem : ReactiveSystem<CarEntity>
{
    private const float OffscreenDistance = 100f;
    
    private readonly MotionContext motionContext;
    private readonly GameContext gameContext;

    private readonly IGroup<CarEntity> aliveNonPlayerCars;
    private readonly IGroup<CarEntity> notFinishedCars;
    private readonly IGroup<CarEntity> playerPositionGroup;

    public MotionWorldStopSystem(Contexts contexts, Services services)
        : base(contexts.car)
    {
        motionContext = contexts.motion;
        gameContext = contexts.game;
        
        aliveNonPlayerCars = contexts.car.GetGroup(CarMatcher
            .AllOf(CarMatcher.Car)
            .NoneOf(CarMatcher.Player, CarMatcher.Destroyed)
        );

        notFinishedCars = contexts.car.GetGroup(CarMatcher
            .AllOf(CarMatcher.Car)
            .NoneOf(CarMatcher.Finished, CarMatcher.Destroyed)
        );

        playerPositionGroup = contexts.car.GetGroup(
            CarMatcher.AllOf(CarMatcher.Player)
                .AnyOf(CarMatcher.Car, CarMatcher.CarKilled, CarMatcher.Position)
                .NoneOf(CarMatcher.Destroyed)
        );
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        return context.CreateCollector(CarMatcher.Position.Added(), CarMatcher.Destroyed.Added());
    }

    protected override bool Filter(CarEntity entity)
    {
        // The filter checks world state rather than the car, so the whole batch passes or fails
        // together.
        return motionContext.carsMotionWorld.speed > 0f;
    }

    protected override void Execute(List<CarEntity> entities)
    {
        // Any car that is neither finished nor destroyed keeps the world moving.
        if (notFinishedCars.count > 0)
        {
            return;
        }

        // This requires exactly one live player entity to match the group.
        Vector3 playerPosition = playerPositionGroup.GetSingleEntity().position.value;
        float minDistance = float.MaxValue;

        foreach (CarEntity carEntity in aliveNonPlayerCars)
        {
            // The gap is signed, so a car behind the player gives a negative distance that keeps
            // minDistance below the threshold. For example, gaps of 150 and -5 give -5, and
            // nothing stops.
            float distance = carEntity.position.value.x - playerPosition.x;
            if (distance < minDistance) {
                minDistance = distance;
            }
        }

        if (minDistance >= OffscreenDistance)
        {
            // With no other live cars, minDistance stays at float.MaxValue and passes the
            // threshold, but the speed is left unchanged.
            if (aliveNonPlayerCars.count > 0)
            {
                motionContext.ReplaceCarsMotionWorld(0f);
            }

            foreach (CarEntity carEntity in aliveNonPlayerCars)
            {
                carEntity.ReplaceTimeScale(0f);
            }
        }
    }
}
