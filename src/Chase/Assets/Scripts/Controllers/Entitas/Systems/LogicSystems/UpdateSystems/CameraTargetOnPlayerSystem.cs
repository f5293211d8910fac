/*
 * Moves the camera target to the player car when that car gains CarKilled or Finished. Every
 * current camera target that is not destroyed loses its CameraTarget. The player then gets one, in
 * World mode if killed and in Relative mode otherwise. The single main moving camera's MoveInfo is
 * replaced with the player preset if the player finished, or with the killed preset otherwise.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CameraTargetOnPlayerSystem : ReactiveSystem<CarEntity>
{
    private readonly IGroup<CameraEntity> movingMainCameraGroup;
    private readonly IGroup<CarEntity> cameraTargets;
    private readonly List<CarEntity> carsBuffer;

    public CameraTargetOnPlayerSystem(Contexts contexts, Services services) : base(contexts.car)
    {
        movingMainCameraGroup = contexts.camera.GetGroup(
            CameraMatcher.AllOf(
                CameraMatcher.Main,
                CameraMatcher.MoveInfo
            )
        );

        cameraTargets = contexts.car.GetGroup(
            CarMatcher.AllOf(CarMatcher.CameraTarget)
                .NoneOf(CarMatcher.Destroyed)
        );

        carsBuffer = new List<CarEntity>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        return context.CreateCollector(
            CarMatcher.CarKilled.Added(),
            CarMatcher.Finished.Added()
        );
    }

    protected override bool Filter(CarEntity entity)
    {
        return entity.isPlayer && (entity.isCarKilled || entity.isFinished);
    }

    protected override void Execute(List<CarEntity> entities)
    {
        // Only the first collected entity is used; the filter has already limited the batch to
        // player cars.
        var player = entities[0];
        // Filling the reusable buffer gives a snapshot, so removing CameraTarget inside the loop
        // does not disturb the iteration.
        var cameraTargets = this.cameraTargets.GetEntities(carsBuffer);
        foreach (var car in cameraTargets)
        {
            // The player may be among these targets; clearing it first keeps the Add below from
            // failing on an existing component.
            car.RemoveCameraTarget();
        }

        {
            player.AddCameraTarget(player.isCarKilled ? CameraTargetComponent.Mode.World : CameraTargetComponent.Mode.Relative);
        }

        {
            var moveInfo = player.isFinished ? Data.Camera.playerTargetMoveInfo : Data.Camera.killedTargetMoveInfo;
            movingMainCameraGroup.GetSingleEntity().ReplaceMoveInfo(moveInfo);
        }
    }
}
