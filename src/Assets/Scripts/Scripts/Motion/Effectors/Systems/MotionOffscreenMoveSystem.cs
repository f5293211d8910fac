/*
 * Each frame, steers every offscreen, unfinished car toward a point just outside the camera view.
 * It computes the main camera's frustum edges at the car world's depth. It then clears idle and
 * moving states so that only the snapping point drives the car. Cars with a wave number aim at the
 * right edge and all others at a spot 20 units past the left edge. Both targets are relative
 * offsets from the world, approached at speed 10.
 */
using Entitas;
using UnityEngine;

public sealed class MotionOffscreenMoveSystem : IExecuteSystem
{
    private readonly CameraContext cameraContext;
    private readonly MotionContext motionContext;

    private readonly IGroup<CarEntity> offscreenCars;

    private readonly CameraService cameraService;
    
    public MotionOffscreenMoveSystem(Contexts contexts, Services services)
    {
        cameraContext = contexts.camera;
        motionContext = contexts.motion;

        offscreenCars = contexts.car.GetGroup(CarMatcher
            .AllOf(CarMatcher.Offscreen, CarMatcher.RelativePosition)
            .NoneOf(CarMatcher.Finished)
        );

        cameraService = services.CameraService;
    }

    public void Execute()
    {
        Vector3 worldPosition = motionContext.carsMotionWorldEntity.position.value;
        // The frustum width depends on distance, so depth is measured along z from the camera to
        // the world plane.
        float depth = worldPosition.z - cameraContext.mainEntity.position.value.z;
        cameraService.GetFrustumEdges(cameraContext.mainEntity.camera.value, depth, out CameraService.CameraEdges frustumEdges);
        Vector3 leftEdge = frustumEdges.leftEdge;
        Vector3 rightEdge = frustumEdges.rightEdge;
        // Both edges take the world's height, so the offsets below have no vertical component.
        leftEdge.y = rightEdge.y = worldPosition.y;

        foreach (CarEntity carEntity in offscreenCars) {
            if (carEntity.hasMotionIdle) {
                carEntity.RemoveMotionIdle();
            }
            if (carEntity.hasMotionMoving) {
                carEntity.RemoveMotionMoving();
            }

            if (carEntity.hasWaveNumber)
            {
                carEntity.ReplaceMotionSnappingPoint(rightEdge - worldPosition, 10f);
                continue;
            }
            Vector3 offsetLeftEdge = leftEdge + Vector3.left * 20f;
            carEntity.ReplaceMotionSnappingPoint(offsetLeftEdge - worldPosition, 10f);
        }
    }
}
