/*
 * Rebuilds each moving car's speed every frame from its speed effectors. The speed of every moving
 * car is first reset to zero. Each live effector then adjusts its handler's speed through
 * UpdateEffect, using delta time scaled by the effector's own time scale. An effector is destroyed
 * when it returns false or when its car is no longer moving. A car left with no effector loses
 * MotionMoving. Effectors therefore combine in group iteration order on a speed that starts at
 * zero each frame.
 */
using Entitas;
using System.Collections.Generic;

public class MotionSpeedEffectorsUpdateSystem : IExecuteSystem, ITearDownSystem
{
    private readonly IGroup<CarEntity> movingCars;

    private readonly List<CarEntity> movingCarsBuffer;

    private readonly IGroup<MotionEntity> speedEffectorsGroup;

    private readonly List<MotionEntity> speedEffectorsBuffer;

    private readonly List<MotionEntity> carSpeedEffectorsBuffer;

    private readonly ITimeService timeService;

    public MotionSpeedEffectorsUpdateSystem(Contexts contexts, Services services)
    {
        movingCars = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.MotionMoving));

        movingCarsBuffer = new List<CarEntity>();

        speedEffectorsGroup = contexts.motion.GetGroup(MotionMatcher
            .AllOf(MotionMatcher.SpeedEffector, MotionMatcher.Handler)
            .NoneOf(MotionMatcher.Destroyed)
        );

        speedEffectorsBuffer = new List<MotionEntity>();
        carSpeedEffectorsBuffer = new List<MotionEntity>();

        timeService = services.TimeService;
    }

    public void Execute()
    {
        foreach (CarEntity carEntity in movingCars) {
            // This is a direct field write rather than Replace, so the reset raises no change
            // event.
            carEntity.motionMoving.speed = 0f;
        }

        {
            float deltaTime = timeService.DeltaTime();

            foreach (MotionEntity speedEffector in speedEffectorsGroup.GetEntities(speedEffectorsBuffer))
            {
                ISpeedEffector effector = speedEffector.speedEffector.effector;

                // An effector whose car has already left the moving state has nothing to drive, so
                // it is removed.
                if (!speedEffector.handler.value.hasMotionMoving)
                {
                    speedEffector.Destroy();
                    continue;
                }

                float speed = speedEffector.handler.value.motionMoving.speed;
                // UpdateEffect changes speed in place and returns false when finished. The new
                // speed is still written back before the effector is destroyed.
                bool shouldDestroy = !effector.UpdateEffect(ref speed, deltaTime * (!speedEffector.hasTimeScale ? 1f : speedEffector.timeScale.value));

                speedEffector.handler.value.motionMoving.speed = speed;

                if (shouldDestroy)
                {
                    speedEffector.Destroy();
                }
            }

            // The cars are copied into a buffer because removing MotionMoving takes a car out of
            // movingCars during the loop.
            foreach (CarEntity carEntity in movingCars.GetEntities(movingCarsBuffer))
            {
                carSpeedEffectorsBuffer.Clear();
                // Effectors destroyed above have already left this group, so only surviving
                // effectors keep a car moving.
                foreach (MotionEntity speedEffector in speedEffectorsGroup)
                {
                    if ((object)speedEffector.handler.value == carEntity)
                    {
                        carSpeedEffectorsBuffer.Add(speedEffector);
                    }
                }

                if (carSpeedEffectorsBuffer.Count == 0)
                {
                    carEntity.RemoveMotionMoving();
                }
            }
        }
    }

    public void TearDown()
    {
        // Every remaining effector is cleared so that none outlives the systems.
        foreach (MotionEntity speedEffector in speedEffectorsGroup.GetEntities(speedEffectorsBuffer))
        {
            speedEffector.Destroy();
        }
    }
}
