/*
 * Keeps a speed VFX on each camera while it moves. When a camera entity gains CameraMoving and no
 * SpeedVfx entity points at it, one is created, parented to the camera transform, using a fixed
 * prefab path and a CameraHandler back to the camera. When CameraMoving is removed, each SpeedVfx
 * pointing at that camera is flagged destroyed, and teardown flags all of them.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public class SpeedVfxSystem : ReactiveSystem<CameraEntity>, ITearDownSystem
{
    private const string PathSpeedVfxPrefab = "VFX/Common/VFX_Common_Speed";

    private readonly CameraContext cameraContext;

    /// <summary>
    /// SpeedVfx entities with their owning camera, used both for the duplicate check and for
    /// cleanup.
    /// </summary>
    private readonly IGroup<CameraEntity> speedVfxEntities;

    public SpeedVfxSystem(Contexts contexts) : base(contexts.camera)
    {
        cameraContext = contexts.camera;

        speedVfxEntities = cameraContext.GetGroup(
            CameraMatcher.AllOf(
                CameraMatcher.SpeedVfx,
                CameraMatcher.CameraHandler
            )
        );
    }

    protected override ICollector<CameraEntity> GetTrigger(IContext<CameraEntity> context)
    {
        return context.CreateCollector(CameraMatcher.CameraMoving.AddedOrRemoved());
    }

    protected override bool Filter(CameraEntity entity)
    {
        return entity.hasCamera;
    }

    protected override void Execute(List<CameraEntity> entities)
    {
        for (var i = 0; i < entities.Count; i++)
        {
            // The collector fires on both add and remove, so the current flag, not the event type,
            // picks the branch.
            if (entities[i].isCameraMoving)
            {
                // Skips creation when any SpeedVfx entity already points at this camera.
                if (CheckIsHasSpeedVfx(entities[i]) == false)
                {
                    var entity = cameraContext.CreateEntity();
                    entity.isSpeedVfx = true;
                    entity.AddParent(entities[i].camera.value.transform, false);
                    entity.AddAsset(PathSpeedVfxPrefab);
                    entity.AddCameraHandler(entities[i]);
                }
            }
            else
            {
                foreach (var speedVfxEntity in speedVfxEntities)
                {
                    if (speedVfxEntity.cameraHandler.value == entities[i])
                    {
                        speedVfxEntity.isDestroyed = true;
                    }
                }
            }
        }
    }

    public void TearDown()
    {
        foreach (var speedVfxEntity in speedVfxEntities)
        {
            speedVfxEntity.isDestroyed = true;
        }
    }

    /// <summary>
    /// Linear scan of the group, comparing each CameraHandler reference with the given camera.
    /// </summary>
    private bool CheckIsHasSpeedVfx(CameraEntity camera)
    {
        foreach (var speedVfxEntity in speedVfxEntities)
        {
            if (speedVfxEntity.cameraHandler.value == camera)
            {
                return true;
            }
        }

        return false;
    }
}
