/*
 * Each frame, moves every car that has a snapping point toward that point, at the point's speed
 * scaled by the car's time scale. When a step would pass the point along x, or the car has no
 * horizontal heading, the car is set exactly on the point. The snapping point is then removed, and
 * the car becomes idle within the edges of the cell that contains the point.
 */
using Entitas;
using System.Collections.Generic;

using UnityEngine;

public class MotionSnappingPointSystem : IExecuteSystem
{
    private readonly IGroup<CarEntity> snappingToPointCars;
    
    private readonly List<CarEntity> carsBuffer;

    private readonly IGroup<MotionEntity> cells;

    private readonly List<MotionEntity> cellsBuffer;
    
    private readonly ITimeService timeService;

    private readonly CarsMotionService carsMotionService;

    public MotionSnappingPointSystem(Contexts contexts, Services services)
    {
        snappingToPointCars = contexts.car
            .GetGroup(CarMatcher
                .AllOf(CarMatcher.RelativePosition, CarMatcher.MotionSnappingPoint)
        );

        carsBuffer = new List<CarEntity>();

        cells = contexts.motion.GetGroup(MotionMatcher.Cell);

        cellsBuffer = new List<MotionEntity>();

        timeService = services.TimeService;

        carsMotionService = services.CarsMotionService;
    }

    public void Execute()
    {
        cells.GetEntities(cellsBuffer);

        float deltaTime = timeService.DeltaTime();

        // The cars are copied into a buffer because removing MotionSnappingPoint takes a car out
        // of the group during the loop.
        foreach (CarEntity carEntity in snappingToPointCars.GetEntities(carsBuffer))
        {
            // The heading is normalized, so the step length is speed times delta time whatever the
            // remaining distance.
            Vector3 direction = ((Vector3)carEntity.motionSnappingPoint.point - carEntity.relativePosition.value).normalized;
            float speed = carEntity.motionSnappingPoint.snappingSpeedModulo * (!carEntity.hasTimeScale ? 1f : carEntity.timeScale.value);
            Vector3 nextPosition = carEntity.relativePosition.value + direction * speed * deltaTime;
            Vector3 newDirection = ((Vector3)carEntity.motionSnappingPoint.point - nextPosition).normalized;

            // A sign flip in the x heading means the step crossed the point. For example, at x=0
            // heading to x=1 with a step of 1.5, the next x is 1.5, the new heading is negative,
            // and the car snaps. A step that lands exactly on the point gives a zero heading next
            // frame, which the Approximately check catches.
            if (Mathf.Sign(direction.x * newDirection.x) < 0f || Mathf.Approximately(direction.x, 0f))
            {
                MotionEntity cellEntity = carsMotionService.GetCellContainingRelativePosition(cellsBuffer, carEntity.motionSnappingPoint.point);

                carEntity.ReplaceRelativePosition(carEntity.motionSnappingPoint.point);
                carEntity.RemoveMotionSnappingPoint();

                // Idle starts at 0, bounded by the edges of the cell found for the snapping point.
                carEntity.AddMotionIdle(0f, cellEntity.leftEdge.value, cellEntity.rightEdge.value);
                continue;
            }

            carEntity.ReplaceRelativePosition(nextPosition);
        }
    }

}
