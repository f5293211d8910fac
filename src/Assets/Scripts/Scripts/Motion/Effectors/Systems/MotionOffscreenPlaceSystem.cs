/*
 * Puts a car just beyond the left side of the screen once it is both offscreen and has a wave
 * number. Adding either tag triggers the system, and the filter requires both tags plus a relative
 * position, so the tags can arrive in either order. The spot is 20 units left of the camera's left
 * frustum edge, at the world's depth and height.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

public sealed class MotionOffscreenPlaceSystem : ReactiveSystem<CarEntity>
{
    private readonly CameraContext cameraContext;
    private readonly MotionContext motionContext;

    private readonly CameraService cameraService;
    
    public MotionOffscreenPlaceSystem(Contexts contexts, Services services)
        : base(contexts.car)
    {
        cameraContext = contexts.camera;
        motionContext = contexts.motion;

        cameraService = services.CameraService;
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        return context.CreateCollector(
            CarMatcher
                .Offscreen
                .Added(),
            CarMatcher
                .WaveNumber
                .Added()
        );
    }

    protected override bool Filter(CarEntity entity)
    {
        return entity.hasRelativePosition && entity.isOffscreen && entity.hasWaveNumber;
    }

    protected override void Execute(List<CarEntity> entities)
    {
        Vector3 worldPosition = motionContext.carsMotionWorldEntity.position.value;
        float depth = worldPosition.z - cameraContext.mainEntity.position.value.z;
        cameraService.GetFrustumEdges(cameraContext.mainEntity.camera.value, depth, out CameraService.CameraEdges frustumEdges);
        Vector3 leftEdge = frustumEdges.leftEdge;
        leftEdge.y = worldPosition.y;
        Vector3 offsetLeftEdge = leftEdge + Vector3.left * 20f;

        foreach (CarEntity carEntity in entities)
        {
            // The value is stored relative to the world, so later world scrolling carries the car
            // along with it.
            carEntity.ReplaceRelativePosition(offsetLeftEdge - worldPosition);
        }
    }
}
