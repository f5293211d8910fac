/*
 * When a car with BodyPosition that is not culled is flagged destroyed, spawns a separate pooled
 * CarKilled car entity to show the wreck. The wreck copies the car's player flag, body position,
 * sorting order and optional scale. It uses the _killed variant of the car's game asset and gets a
 * random spin and launch impulse.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class CreateCarKilledViewSystem : ReactiveSystem<CarEntity>
{
    private readonly CarContext carContext;

    private readonly MotionContext motionContext;

    public CreateCarKilledViewSystem(Contexts contexts, Services services) : base(contexts.car)
    {
        carContext = contexts.car;
        motionContext = contexts.motion;
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        return context.CreateCollector(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Destroyed));
    }

    protected override bool Filter(CarEntity entity)
    {
        return entity.isDestroyed && entity.hasCar && entity.hasBodyPosition && !entity.isCulled;
    }

    protected override void Execute(List<CarEntity> entities)
    {
        foreach (var entity in entities)
        {
            var carKilledEntity = carContext.CreateEntity();

            carKilledEntity.isCarKilled = true;
            // Copying the player flag lets player-only systems, such as the camera target, react
            // to the wreck.
            carKilledEntity.isPlayer = entity.isPlayer;
            carKilledEntity.ReplacePosition(entity.bodyPosition.value.GetPosition());
            // Torque magnitude is drawn from 16 to 22 with a random sign. Example: a draw of 18
            // with Random.value 0.3 gives -18.
            carKilledEntity.ReplaceCarTorque(Random.Range(16f, 22f) * (Random.value > 0.5f ? 1f : -1f));
            carKilledEntity.ReplaceAsset($"{Data.Assets.cars[entity.car.type].cars[GameState.Game]}_killed");
            carKilledEntity.ReplaceCarSortingOrder(entity.carSortingOrder.value);
            carKilledEntity.isPoolView = true;

            {
                var speedX = motionContext.carsMotionWorld.speed * 1.1f;
                // Horizontal push is 1.1 times the world motion speed, added to a fixed upward 20,
                // then scaled by 0.9 to 1.1. Example: world speed 10 gives (11, 20), and a factor
                // of 1.05 gives (11.55, 21).
                var impulse = (Vector2.up * 20 + Vector2.right * speedX) * Random.Range(0.9f, 1.1f);
                carKilledEntity.ReplaceCarImpulse(impulse);

                if (entity.hasScale)
                {
                    carKilledEntity.ReplaceScale(entity.scale.value);
                }
            }
        }
    }
}
