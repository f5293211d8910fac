/*
 * During Execute, counts down each launching rocket's RocketLaunch time by delta time scaled by
 * its time scale. In Cleanup, it removes RocketLaunch from rockets whose time is zero or below,
 * together with any launch velocity and its stop speed, which ends the motion driven by
 * RocketLaunchVelocitySystem.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class RocketLaunchTimeSystem : IExecuteSystem, ICleanupSystem
{
    readonly AbilityContext abilityContext;
    readonly ITimeService timeService;
    readonly IGroup<AbilityEntity> launchingRockets;

    readonly List<AbilityEntity> rocketsBuffer;
    public RocketLaunchTimeSystem(Contexts contexts, Services services)
    {
        this.abilityContext = contexts.ability;
        this.timeService = services.TimeService;

        launchingRockets = abilityContext.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.RocketLaunch));
        rocketsBuffer = new List<AbilityEntity>();
    }

    public void Execute()
    {
        float deltaTime = timeService.DeltaTime();
        foreach (AbilityEntity rocket in launchingRockets)
        {
            // The field is changed in place, so the countdown raises no replace event.
            rocket.rocketLaunch.time -= deltaTime * (!rocket.hasTimeScale ? 1f : rocket.timeScale.value);
        }
    }

    public void Cleanup()
    {
        // Iterates a buffer copy because RemoveRocketLaunch takes the rocket out of the group.
        foreach (AbilityEntity rocket in launchingRockets.GetEntities(rocketsBuffer))
        {
            if (rocket.rocketLaunch.time <= 0f)
            {
                if (rocket.hasRocketLaunchVelocity)
                {
                    rocket.RemoveRocketLaunchVelocity();
                    rocket.RemoveRocketVelocityStopSpeed();
                }
                rocket.RemoveRocketLaunch();
            }
        }
    }
}
