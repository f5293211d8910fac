/*
 * When a car stops moving, this system sends it toward the relative position of the motion cell
 * that currently contains it. It reacts to removal of MotionMoving and keeps only cars that have a
 * relative position and were given neither an idle nor a new moving state. It clears any edge
 * damping and sets a snapping point with the car's configured snapping speed.
 * MotionSnappingPointSystem then carries the car to that point.
 */
using Entitas;
using System.Collections.Generic;

using UnityEngine;

public class MotionMovingToSnappingPointSystem : ReactiveSystem<CarEntity>
{
    private readonly IGroup<MotionEntity> cells;

    private readonly List<MotionEntity> cellsBuffer;

    private readonly CarsMotionService carsMotionService;

    public MotionMovingToSnappingPointSystem(Contexts contexts, Services services)
        : base(contexts.car)
    {
        cells = contexts.motion.GetGroup(MotionMatcher.Cell);

        cellsBuffer = new List<MotionEntity>();

        carsMotionService = services.CarsMotionService;
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        return context.CreateCollector(CarMatcher.MotionMoving.Removed());
    }

    protected override bool Filter(CarEntity entity)
    {
        // Skipping cars that already got a new idle or moving state stops the snap from overriding
        // that state.
        return entity.hasRelativePosition && !entity.hasMotionIdle && !entity.hasMotionMoving;
    }

    protected override void Execute(List<CarEntity> entities)
    {
        // The cell list is refreshed once per batch, and the service searches it again for each
        // car.
        cells.GetEntities(cellsBuffer);

        foreach (CarEntity carEntity in entities)
        {
            if (carEntity.hasMotionEdgeDamping)
            {
                carEntity.RemoveMotionEdgeDamping();
            }

            MotionEntity cellEntity = carsMotionService.GetCellContainingRelativePosition(cellsBuffer, (Vector2)carEntity.relativePosition.value);
            carEntity.ReplaceMotionSnappingPoint((Vector2)cellEntity.relativePosition.value, carEntity.car.data.Motion.snappingToPointModulo);
        }
    }
}
