/*
 * Moves each launching rocket by its launch velocity times time scale and delta time, and turns
 * its view to face the direction of travel. It then moves the stored velocity toward the world's
 * car speed along x, by at most stop speed times delta time. Example: velocity (0, 10), world
 * speed 4, stop speed 20 and delta 0.1 move the velocity 2 units toward (4, 0).
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class RocketLaunchVelocitySystem : IExecuteSystem
{
    readonly MotionContext motionContext;
    readonly ITimeService timeService;
    readonly IGroup<AbilityEntity> launchVelocityRockets;

    readonly List<AbilityEntity> launchRocketsBuffer;
    public RocketLaunchVelocitySystem(Contexts contexts, Services services)
    {
        motionContext = contexts.motion;
        launchVelocityRockets = contexts.ability
            .GetGroup(AbilityMatcher.AllOf(AbilityMatcher.RocketLaunchVelocity, AbilityMatcher.RocketVelocityStopSpeed));
        timeService = services.TimeService;

        launchRocketsBuffer = new List<AbilityEntity>();
    }

    public void Execute()
    {
        float deltaTime = timeService.DeltaTime();
        launchVelocityRockets.GetEntities(launchRocketsBuffer);
        foreach (AbilityEntity rocket in launchRocketsBuffer)
        {
            // Time scale changes how far the rocket moves but not how fast the velocity decays.
            Vector3 launchVelocity = rocket.rocketLaunchVelocity.value
                * (!rocket.hasTimeScale ? 1f : rocket.timeScale.value);
            Vector3 toPosition = rocket.position.value + launchVelocity * deltaTime;

            // LookRotation around the forward axis points the view's up vector along the motion.
            rocket.view.value.Transform.rotation =
                Quaternion.LookRotation(Vector3.forward, (toPosition - rocket.position.value).normalized);
            rocket.ReplacePosition(toPosition);
            // The field is written directly, so no replace event is raised.
            rocket.rocketLaunchVelocity.value = Vector2.MoveTowards(
                rocket.rocketLaunchVelocity.value,
                Vector3.right * motionContext.carsMotionWorld.speed,
                rocket.rocketVelocityStopSpeed.value * deltaTime);
        }
    }
}
