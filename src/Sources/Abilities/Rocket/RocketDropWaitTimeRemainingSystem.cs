/*
 * Each frame, sets every waiting drop rocket's point target at the rocket's x, above the top edge
 * of the main camera's frustum at the rocket's depth. Once the rocket has arrived at that point,
 * the system counts down its wait time scaled by its time scale. When the wait reaches zero, it
 * removes the point target and the wait, switches the trajectory to VerticalMoveTrajectory(true)
 * and clears the arrived flag.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class RocketDropWaitTimeRemainingSystem : IExecuteSystem
{
    /// <summary>
    /// World units added above the frustum's top edge.
    /// </summary>
    private const float OFFSET_TOP_POS = 5f;

    readonly CameraContext cameraContext;
    readonly ITimeService timeService;
    readonly CameraService cameraService;
    readonly IGroup<AbilityEntity> dropRockets;
    readonly List<AbilityEntity> dropRocketsBuffer;

    public RocketDropWaitTimeRemainingSystem(Contexts contexts, Services services)
    {
        cameraContext = contexts.camera;
        timeService = services.TimeService;
        cameraService = services.CameraService;
        dropRockets = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.RocketDropWaitTimeRemaining));
        dropRocketsBuffer = new List<AbilityEntity>();
    }

    public void Execute()
    {
        var deltaTime = timeService.DeltaTime();

        // A buffer snapshot is used because removing RocketDropWaitTimeRemaining inside the loop
        // takes the rocket out of the group.
        dropRockets.GetEntities(dropRocketsBuffer);
        foreach (AbilityEntity rocket in dropRocketsBuffer)
        {
            // The distance argument is the rocket's z minus the camera's z, so the edges are
            // measured at the rocket's depth.
            cameraService.GetFrustumEdges(cameraContext.mainEntity.camera.value,
                rocket.position.value.z - cameraContext.mainEntity.position.value.z, out CameraService.CameraEdges edges);

            var topEdge = edges.upEdge + (Vector3.up * OFFSET_TOP_POS);

            // Keeps the rocket's x and uses only the y of the raised top edge, so the target's z
            // is 0.
            rocket.ReplacePointTarget(Vector3.right * rocket.position.value.x + Vector3.up * topEdge.y);

            if (!rocket.isArrivedOnTrajectoryPoint)
                continue;

            // Example: 1.0 s left, delta 0.02 and time scale 0.5 leave 0.99 s.
            rocket.ReplaceRocketDropWaitTimeRemaining(rocket.rocketDropWaitTimeRemaining.value -
                deltaTime * (!rocket.hasTimeScale ? 1f : rocket.timeScale.value));

            if (rocket.rocketDropWaitTimeRemaining.value <= 0f)
            {
                rocket.RemovePointTarget();
                rocket.RemoveRocketDropWaitTimeRemaining();
                rocket.ReplaceAbilityTrajectory(new VerticalMoveTrajectory(true));
                rocket.isArrivedOnTrajectoryPoint = false;
            }
        }
    }
}
