/*
 * Applies a Boom Jump card to the caster's own car: a timed speed change, self-inflicted damage, a
 * body effector on the motion side and two visual effects. Execute reads the level's info from
 * card data and changes the handler car directly. It then creates one motion entity that carries
 * the body effector, a short-lived explosion effect, and a trail that follows the car for the
 * ability's duration, and finally destroys the preparation entity.
 */
using DG.Tweening;
using Entitas;
using UnityEngine;


public sealed class CreateBoomJumpSystem : ReactiveSystem<AbilityEntity> {
    readonly MotionContext motionContext;
    readonly AbilityContext abilityContext;

    readonly CarsMotionService carsMotionService;

    readonly SoundService soundService;

    public CreateBoomJumpSystem(Contexts contexts, Services services) : base(contexts.ability) {
        motionContext = contexts.motion;
        abilityContext = contexts.ability;
        carsMotionService = services.CarsMotionService;
        soundService = services.SoundService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(
                   AbilityMatcher.AllOf(AbilityMatcher.AbilityPreparation).NoneOf(AbilityMatcher.TimeRemaining)
               );
    }

    protected override bool Filter(AbilityEntity entity) {
        return entity.hasAbilityPreparation && entity.abilityPreparation.card == CardType.BoomJump && !entity.hasTimeRemaining;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity abilityEntity in entities) {
            CardType type = abilityEntity.abilityPreparation.card;
            BoomJumpAbilityInfo abilityInfo = ((BoomJumpAbilityData) Data.Cards.GetCardAbilityData(type)).GetInfo(abilityEntity.level.value);
            CarEntity handler = abilityEntity.handler.value;
            carsMotionService.ApplyDeltaSpeed(handler, abilityInfo.speed, abilityInfo.duration, type);

            // Damage accumulates rather than being replaced. A car with 10 damage, a self-damage
            // ratio of 0.2 and 100 max health ends with 10 + 0.2 × 100 = 30.
            float damage = !handler.hasCarDamage ? 0 : handler.carDamage.amount;
            damage += abilityInfo.selfDamageRatio * handler.carHealth.max;
            handler.ReplaceCarDamage(damage);

            MotionEntity motionEntity = motionContext.CreateEntity();
            motionEntity.AddBodyEffector(new BoomJumpBodyEffector(abilityInfo));
            motionEntity.AddHandler(handler);
            motionEntity.AddCard(type);

            AbilityEntity effectEntity = abilityContext.CreateEntity();
            effectEntity.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.BoomJump]);
            effectEntity.AddParent(GameController.Instance.Game, true);
            // The explosion is placed one unit below and one unit left of the body position. It is
            // destroyed when its 1.5 second timer is removed.
            effectEntity.AddPosition(handler.bodyPosition.value.GetPosition() + Vector3.down * 1 + Vector3.left * 1);
            effectEntity.AddTimeRemaining(1.5f);
            effectEntity.isDestroyOnTimeRemainingRemove = true;

            AbilityEntity entity = abilityContext.CreateEntity();
            entity.isBoomJumpTrail = true;
            entity.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.BoomJumpTrail]);
            // The trail is parented to the car's body root and starts at the explosion's position.
            // It therefore has to be created after the explosion entity, whose position it reads.
            entity.AddParent(handler.bodyPosition.value.GetRoot(), true);
            entity.AddPosition(effectEntity.position.value);
            entity.AddTimeRemaining(abilityInfo.duration);
            entity.AddHandler(handler);
            entity.isDestroyOnTimeRemainingRemove = true;

            soundService.PlaySound("boom_jump_avtivated");
            soundService.PlaySound("boom_jump_explosion");

            abilityEntity.isDestroyed = true;
        }
    }
}
