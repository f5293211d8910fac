/*
 * Applies a Flash card: a speed curve on the caster, a marker entity and a pooled visual trail
 * that both last the ability's duration, and a timed immortality component on the car.
 * ReduceFlashImmortalityTimeSystem counts the immortality time down. The trail carries the Flash
 * card type and the handler, so CreateEmpSystem can find and destroy it.
 */
using DG.Tweening;
using Entitas;
using UnityEngine;


public sealed class CreateFlashSystem : ReactiveSystem<AbilityEntity> {
    readonly AbilityContext abilityContext;

    readonly CarsMotionService carsMotionService;

    readonly SoundService soundService;

    public CreateFlashSystem(Contexts contexts, Services services) : base(contexts.ability) {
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
        return entity.hasAbilityPreparation && entity.abilityPreparation.card == CardType.Flash && !entity.hasTimeRemaining;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity abilityEntity in entities) {
            CardType type = abilityEntity.abilityPreparation.card;
            FlashAbilityInfo abilityInfo = ((FlashAbilityData) Data.Cards.GetCardAbilityData(type)).GetInfo(abilityEntity.level.value);

            carsMotionService.ApplySpeedCurve(abilityEntity.handler.value, abilityInfo.speedCurve, type);

            AbilityEntity entity = abilityContext.CreateEntity();
            entity.isFlash = true;
            entity.AddHandler(abilityEntity.handler.value);
            entity.AddTimeRemaining(abilityInfo.duration);
            entity.isDestroyOnTimeRemainingRemove = true;

            AbilityEntity trail = abilityContext.CreateEntity();
            trail.AddAbilityTrail(type);
            trail.AddHandler(abilityEntity.handler.value);
            trail.AddTimeRemaining(abilityInfo.duration);
            // The trail is parented to the car's view transform, so it moves with the car for as
            // long as its timer runs.
            trail.AddParent(abilityEntity.handler.value.view.value.Transform, true);
            trail.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.FlashTrail]);
            trail.isDestroyOnTimeRemainingRemove = true;
            trail.isPoolView = true;

            // Immortality starts with the same duration as the marker and the trail. With a
            // duration of 3, it is removed in the first Cleanup after the countdown drops below
            // zero.
            abilityEntity.handler.value.AddFlashImmortality(abilityInfo.duration);

            soundService.PlaySound("flash_activated");
            abilityEntity.isDestroyed = true;
        }
    }
}
