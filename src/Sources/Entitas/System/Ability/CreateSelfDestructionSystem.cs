/*
 * Resolves a SelfDestruction card. It slows the caster along a speed curve and spawns a timed
 * explosion VFX on the caster's view. It then handles every car returned within info.radiusBang,
 * including the caster when it is among them. Cars without Shield or FlashImmortality take damage
 * added to any pending CarDamage, and they get a shock VFX and sound. An ability result is
 * recorded for every car in range. The caster and unprotected cars get an upward impulse and a
 * torque that depends on their side of the blast. An explosion sound and camera shake close each
 * activation.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class CreateSelfDestructionSystem : ReactiveSystem<AbilityEntity>
{
    /// <summary>
    /// Extra torque factor: subtracted for cars right of the caster and used alone, negated, for
    /// the caster itself.
    /// </summary>
    private const float TorqueModifier = 0.5f;
    
    private readonly AbilityContext abilityContext;

    private readonly CarsMotionService carsMotionService;
    private readonly IPhysicsService physicsService;
    private readonly SoundService soundService;
    private readonly CameraService cameraService;
    private readonly AbilityResultService abilityResultService;
    
    public CreateSelfDestructionSystem(Contexts contexts, Services services)
    :
        base(contexts.ability)
    {
        abilityContext = contexts.ability;
        
        carsMotionService = services.CarsMotionService;
        physicsService = services.PhysicsService;
        soundService = services.SoundService;
        cameraService = services.CameraService;
        abilityResultService = services.AbilityResultService;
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
            entity.abilityPreparation.card == CardType.SelfDestruction &&
            !entity.hasTimeRemaining;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (var e in entities)
        {
            var card = e.abilityPreparation.card;
            var info = ((SelfDestructionAbilityData)Data.Cards.GetCardAbilityData(card)).GetInfo(e.level.value); 

            carsMotionService.ApplySpeedCurve(e.handler.value, info.slowDownSpeedCurve);

            var abilityEntity = abilityContext.CreateEntity();
            abilityEntity.AddHandler(e.handler.value);
            abilityEntity.AddTimeRemaining(info.duration);
            abilityEntity.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.SelfDestructionExplosion]);
            abilityEntity.AddParent(e.handler.value.view.value.Transform, false);
            abilityEntity.isDestroyOnTimeRemainingRemove = true;
            abilityEntity.isPoolView = true;
            
            // The blast is centred on the caster's position with info.radiusBang as radius.
            var enemies = physicsService.GetCarsInRadius(e.handler.value.position.value, info.radiusBang);
            
            foreach (var enemy in enemies)
            {
                float torqueModifier;

                // Torque sign depends on side. With the caster at x 0 and radius 10, a car at x 4
                // gets GetPercent(4, 0, 10, inverse) = 0.6, giving -0.6 - 0.5 = -1.1. A car at x
                // -4 gets GetPercent(-4, -10, 0) = 0.6, giving 0.6. Nearer cars get larger
                // magnitudes.
                if (enemy != e.handler.value)
                {
                    if (e.handler.value.position.value.x < enemy.position.value.x)
                    {
                        var value = GetPercent(enemy.position.value.x, e.handler.value.position.value.x , e.handler.value.position.value.x + info.radiusBang, true);
                        torqueModifier = -value - TorqueModifier;
                    }
                    else
                    {
                        var value = GetPercent(enemy.position.value.x, e.handler.value.position.value.x - info.radiusBang, e.handler.value.position.value.x);
                        torqueModifier = value;
                    }
                }
                else
                {
                    // The caster itself always gets -0.5 before the torque multiplier.
                    torqueModifier = -TorqueModifier;
                }
                
                // Shield or FlashImmortality blocks the damage and the shock VFX; the caster still
                // gets impulse and torque below even when protected.
                var isAbilityAvailable = !enemy.hasShield && !enemy.hasFlashImmortality;
                
                if (isAbilityAvailable)
                {
                    if (enemy != e.handler.value)
                    {
                        // Damage accumulates. A pending CarDamage of 20 plus info.damage 30
                        // becomes 50 rather than being overwritten.
                        if (enemy.hasCarDamage)
                        {
                            enemy.ReplaceCarDamage(enemy.carDamage.amount + info.damage);
                        }
                        else
                        {
                            enemy.AddCarDamage(info.damage);
                        }
                    }
                    else
                    {
                        // The caster takes info.playerDamage instead of info.damage, accumulated
                        // the same way.
                        if (enemy.hasCarDamage)
                        {
                            enemy.ReplaceCarDamage(enemy.carDamage.amount + info.playerDamage);
                        }
                        else
                        {
                            enemy.AddCarDamage(info.playerDamage);
                        }
                    }

                    var enemyAbilityEntity = abilityContext.CreateEntity();
                    enemyAbilityEntity.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.ShockHit]);
                    enemyAbilityEntity.AddTimeRemaining(2.5f);
                    enemyAbilityEntity.AddHandler(enemy);
                    enemyAbilityEntity.AddParent(enemy.view.value.Transform, true);
                    enemyAbilityEntity.AddPosition(enemy.position.value);
                    enemyAbilityEntity.isDestroyOnTimeRemainingRemove = true;
                    
                    soundService.PlaySoundAbility("self_destruction_consequence_electric", enemyAbilityEntity);
                }
                
                // Unprotected cars record Success, and protected ones record Damage.
                var typeAbilityResult = isAbilityAvailable ? AbilityResultSuccessComponent.Type.Success : AbilityResultSuccessComponent.Type.Damage;
                
                // A result is recorded for every car in range, protected or not, including the
                // caster.
                abilityResultService.CreateAbilityResultWithSuccess(typeAbilityResult, e.handler.value, enemy, CardType.SelfDestruction, true);

                if (enemy == e.handler.value || isAbilityAvailable)
                {
                    // Replace overwrites any impulse or torque already set on the car this frame
                    // instead of adding to it.
                    enemy.ReplaceCarImpulse(Vector2.up * info.hitImpulse);
                    enemy.ReplaceCarTorque(info.torque * torqueModifier);
                }
            }
            
            soundService.PlaySound("self_destruction_explosion");
            cameraService.CreateShake(ShakeType.SelfDestruction);
            
            e.isDestroyed = true;
        }
    }
    
    /// <summary>
    /// Clamps currentValue into [minValue, maxValue] and maps it to 0..1. With isInverseValue the
    /// result is flipped, so the end at minValue gives 1; for example, 0.4 becomes 0.6.
    /// </summary>
    private float GetPercent(float currentValue, float minValue, float maxValue, bool isInverseValue = false)
    {
        currentValue = Mathf.Clamp(currentValue, minValue, maxValue);
        
        var percent = (currentValue - minValue) / (maxValue - minValue);

        if (isInverseValue)
        {
            percent = 1f * (1f - percent);
        }

        return percent;
    }
}
