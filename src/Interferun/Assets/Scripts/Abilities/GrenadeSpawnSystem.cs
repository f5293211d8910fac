/*
 * Fires one grenade from a volley each time the volley is ready, then either schedules the next
 * shot or ends the volley. Each shot lands on the ground below the target car, stored as a
 * relative position. It starts at the emitter's appear root with a projectile trajectory. Its
 * speed is chosen to cover the horizontal gap in the configured flight time.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class GrenadeSpawnSystem : ReactiveSystem<AbilityEntity> {
    private readonly AbilityContext abilityContext;
    private readonly CarsAbilityService carsAbilityService;
    private readonly CarsMotionService carsMotionService;
    private readonly SoundService soundService;

    public GrenadeSpawnSystem(Contexts contexts, Services services) : base(contexts.ability) {
        abilityContext = contexts.ability;
        carsAbilityService = services.CarsAbilityService;
        carsMotionService = services.CarsMotionService;
        soundService = services.SoundService;
    }

    /// <summary>
    /// GrenadeVolley being added fires the first grenade at once; TimeRemaining being removed fires
    /// each later one after the delay set below.
    /// </summary>
    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.GrenadeVolley.Added(),
            AbilityMatcher.TimeRemaining.Removed());
    }

    protected override bool Filter(AbilityEntity entity) {
        return entity.hasGrenadeVolley && entity.hasTarget && entity.hasRocketInfo &&
               !entity.hasTimeRemaining && !entity.isDestroyed;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (AbilityEntity item in entities) {
            CarEntity target = item.target.value;
            CardType cardType = item.card.type;
            Vector3 worldPosition = target.bodyPosition.value.GetPosition();
            // Casts 10 units straight down onto the ground layer. On a hit, x and y snap to the
            // ground point and z is kept; otherwise the body position is used as is.
            RaycastHit2D hit2D = Physics2D.Raycast(worldPosition, Vector2.down, 10f, LayerManager.GroundMask);
            if (hit2D.collider != null) {
                worldPosition.x = hit2D.point.x;
                worldPosition.y = hit2D.point.y;
            }

            AbilityEntity grenadeEntity = abilityContext.CreateEntity();
            grenadeEntity.isPoolView = true;
            // Stored as a relative position; GrenadePointTargetUpdateSystem converts it back to
            // world space every frame.
            Vector3 position = carsMotionService.GetRelativePositionFromWorldPosition(worldPosition);
            grenadeEntity.AddGrenadeElement(position);
            grenadeEntity.AddCard(cardType);
            grenadeEntity.AddAsset(Data.Assets.abilityElements[AbilityElementType.Grenade]);
            grenadeEntity.AddParent(SingletonMonoBehaviour<GameController>.Instance.Game, false);
            grenadeEntity.AddHandler(item.handler.value);
            
            EmitterEntity emitterEntity =
                carsAbilityService.GetEmitterForAbilityWithType(item, item.emitter.type);
            grenadeEntity.AddPosition(emitterEntity.abilityRootEmitter.value.GetAppearAbilityRoot(cardType)
                .position);

            // The cast holds for volleys built by CreateGrenadeSystem, which puts a
            // GrenadeAbilityInfo into RocketInfo.
            GrenadeAbilityInfo info = (GrenadeAbilityInfo) item.rocketInfo.value;
            grenadeEntity.AddRocketInfo(info);

            Vector3 targetScreenPosition =
                carsMotionService.GetRelativePositionFromWorldPosition(grenadeEntity.position.value);

            grenadeEntity.AddAbilityTrajectory(
                new ProjectileTrajectory(info.peakHeight, targetScreenPosition, info.raiseEase, carsMotionService));
            grenadeEntity.isCollisionDisabled = true;

            // Example: a relative target x of 12, a relative launch x of 4 and a flightTime of 2
            // give a speed of 4.
            float speed = Mathf.Abs(position.x - targetScreenPosition.x) / info.flightTime;
            grenadeEntity.AddSpeed(speed);

            soundService.PlaySoundAbility("grenade_launch", grenadeEntity);
            soundService.PlaySound("grenade_shoot");

            // The counter drops after the shot, so a volley of 3 fires three grenades. The count
            // goes to 2 and then 1, with a delay each time, and the third shot reaches 0 and
            // destroys the volley. A starting count of 0 or 1 still fires one grenade.
            int grenadesCount = item.grenadeVolley.grenadesRemaining - 1;
            if (grenadesCount <= 0) {
                item.isDestroyed = true;
            }
            else {
                item.ReplaceGrenadeVolley(grenadesCount);
                item.AddTimeRemaining(info.delayBetweenGrenades);
            }
        }
    }
}
