/*
 * Owns the unique cars-motion-world entity and scrolls it along x. Initialize creates it with zero
 * speed at the depth given by Data.CarsMotion. Each frame, Execute advances its position by speed
 * times the optional time scale times delta time. It then sets every car's and every cell's world
 * position to the world position plus that entity's relative position. Other systems move things
 * by changing relative positions, and TearDown removes the world component.
 */
using Entitas;

using UnityEngine;

public sealed class MotionWorldUpdateSystem : IInitializeSystem, IExecuteSystem, ITearDownSystem
{
    private readonly MotionContext motionContext;

    private readonly IGroup<CarEntity> cars;
    private readonly IGroup<MotionEntity> cells;
    private readonly ITimeService timeService;

    public MotionWorldUpdateSystem(Contexts contexts, Services services)
    {
        motionContext = contexts.motion;

        cars = contexts.car.GetGroup(
            CarMatcher
                .AllOf(CarMatcher.Name, CarMatcher.Position, CarMatcher.RelativePosition)
        );
        cells = contexts.motion.GetGroup(
            MotionMatcher
                .AllOf(MotionMatcher.Position, MotionMatcher.RelativePosition)
        );

        timeService = services.TimeService;
    }

    public void Initialize()
    {
        MotionEntity carsMotionWorldEntity = motionContext.SetCarsMotionWorld(0f);

        carsMotionWorldEntity.AddPosition(Vector3.zero + Vector3.forward * Data.CarsMotion.WorldDepth);
    }

    public void Execute()
    {
        MotionEntity carsMotionWorldEntity = motionContext.carsMotionWorldEntity;

        // For example, speed 5, time scale 0.5 and delta 0.02 advance the world by 0.05 along x.
        float speed = carsMotionWorldEntity.carsMotionWorld.speed * (!carsMotionWorldEntity.hasTimeScale ? 1f : carsMotionWorldEntity.timeScale.value);
        carsMotionWorldEntity.ReplacePosition(carsMotionWorldEntity.position.value + Vector3.right * speed * timeService.DeltaTime());

        foreach (CarEntity carEntity in cars)
        {
            // This runs after the world has moved, so positions use this frame's offset.
            carEntity.ReplacePosition(carsMotionWorldEntity.position.value + carEntity.relativePosition.value);
        }

        foreach (MotionEntity cell in cells)
        {
            cell.ReplacePosition(carsMotionWorldEntity.position.value + cell.relativePosition.value);
        }
    }

    public void TearDown()
    {
        motionContext.RemoveCarsMotionWorld();
    }
}
