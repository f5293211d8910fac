/*
 * Launches a rocket swarm for each RocketSwarm preparation. It gathers the living cars, drops the
 * caster and any car in the caster's group, and spawns info.rocketsCount rockets at each remaining
 * target. Each rocket starts at the emitter's appear root and launch times are staggered per
 * target and per rocket. Each rocket gets the world's car speed in its launch velocity, a target
 * indicator and a flight sound. One shared buffer is refilled for every preparation entity.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class CreateRocketSwarmSystem : ReactiveSystem<AbilityEntity>
{
    private readonly AbilityContext abilityContext;
    private readonly MotionContext motionContext;
    
    /// <summary>
    /// Candidate targets: cars with Car and BodyRotationRoot that are neither Destroyed nor
    /// rolling.
    /// </summary>
    private readonly IGroup<CarEntity> allLivingCars;
    /// <summary>
    /// Reused list for GetEntities so target gathering does not allocate a new array per
    /// preparation.
    /// </summary>
    private readonly List<CarEntity> allLivingCarsBuffer;
    
    private readonly SoundService soundService;
    private readonly CarsAbilityService carsAbilityService;

    public CreateRocketSwarmSystem(Contexts contexts, Services services)
    : 
        base(contexts.ability)
    {
        abilityContext = contexts.ability;
        motionContext = contexts.motion;
        
        allLivingCars = contexts.car.GetGroup(CarMatcher
            .AllOf(
                CarMatcher.Car,
                CarMatcher.BodyRotationRoot)
            .NoneOf(
                    CarMatcher.Destroyed,
                    CarMatcher.Roll
                )
        );
        allLivingCarsBuffer = new List<CarEntity>();
        
        soundService = services.SoundService;
        carsAbilityService = services.CarsAbilityService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context
            .CreateCollector(
                AbilityMatcher
                    .AllOf(AbilityMatcher.AbilityPreparation)
                    .NoneOf(AbilityMatcher.TimeRemaining)
            );
    }

    protected override bool Filter(AbilityEntity entity)
    {
        return
            entity.hasAbilityPreparation && 
            entity.abilityPreparation.card == CardType.RocketSwarm &&
            !entity.hasTimeRemaining;

    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            entities[i].isDestroyed = true;

            // GetEntities clears and refills the buffer, so targets from the previous preparation
            // do not carry over.
            allLivingCars.GetEntities(allLivingCarsBuffer);
            // Remove does nothing when the caster is not in the group, for example while it is
            // rolling.
            allLivingCarsBuffer.Remove(entities[i].handler.value);

            // Walks backwards so RemoveAt does not shift entries not yet visited. A car is dropped
            // only when both it and the caster have a Group with equal values; cars without a
            // group stay targets.
            for (int index = allLivingCarsBuffer.Count - 1; index >= 0; index--)
            {
                var car = allLivingCarsBuffer[index];

                if (car.hasGroup && entities[i].handler.value.hasGroup &&
                    car.group.value == entities[i].handler.value.group.value)
                {
                    allLivingCarsBuffer.RemoveAt(index);
                }
            }

            {
                var card = entities[i].abilityPreparation.card;
                var info = ((RocketSwarmAbilityData) Data.Cards.GetCardAbilityData(card)).GetInfo(entities[i].level.value);

                var emitterEntity =
                    carsAbilityService.GetEmitterForAbilityWithType(entities[i], entities[i].emitter.type);
                
                // If no targets remain, no rockets spawn, but the two sounds after the loop still
                // play.
                for (int j = 0, jCount = allLivingCarsBuffer.Count; j < jCount; j++)
                {
                    for (int k = 0, kCount = info.rocketsCount; k < kCount; k++)
                    {
                        var abilityEntity = abilityContext.CreateEntity();
                        abilityEntity.isRocketSwarmElement = true;
                        // Delay grows by target index and by rocket index. With launchTime 0.5 and
                        // delayBetweenRockets 0.1, the second target (j 1) third rocket (k 2) gets
                        // 0.5 × 2 + 0.1 × 2 = 1.2.
                        abilityEntity.AddRocketLaunch((info.launchTime * (j + 1)) + info.delayBetweenRockets * k);
                        abilityEntity.AddRocketInfo(info);
                        abilityEntity.AddCard(card);
                        abilityEntity.AddLevel(entities[i].level.value);
                        abilityEntity.AddHandler(entities[i].handler.value);
                        abilityEntity.AddTarget(allLivingCarsBuffer[j]);
                        abilityEntity.AddSpeed(info.speed);
                        abilityEntity.AddAsset(Data.Assets.abilityElements[AbilityElementType.RocketSwarmRocket]);
                        abilityEntity.AddParent(SingletonMonoBehaviour<GameController>.Instance.Game, false);
                        // Every rocket starts at the same appear-root position; only launch time
                        // and target differ between them.
                        abilityEntity.AddPosition(emitterEntity.abilityRootEmitter.value.GetAppearAbilityRoot(card).position);
                        // Horizontal velocity adds carsMotionWorld.speed to info.launchVelocity.x,
                        // so world speed 10 and launch x 2 give 12; the vertical part is used as
                        // is.
                        abilityEntity.AddRocketLaunchVelocity(new Vector2(motionContext.carsMotionWorld.speed + info.launchVelocity.x,info.launchVelocity.y));
                        abilityEntity.AddRocketVelocityStopSpeed(info.stopTime);
                        abilityEntity.AddSlowdown(info.rocketHitSpeedCurve);
                        abilityEntity.isPoolView = true;
                        
                        // One indicator is created per rocket, so a target gets rocketsCount
                        // indicators.
                        carsAbilityService.CreateTargetIndicatorForRocketAbility(abilityEntity, allLivingCarsBuffer[j]);
                        soundService.PlaySoundAbility("rocket_swarm_flight", abilityEntity);
                    }
                }
            }
            
            soundService.PlaySound("rocket_swarm_set_target");
            soundService.PlaySound("rocket_swarm_shooted");
        }
    }
}
