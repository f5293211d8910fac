/*
 * Cancels nearby ability effects when an Emp card fires. Execute spawns the Emp visual on the
 * caster for its duration and sphere-casts around the caster's body into a reused set of cast
 * records. Each record whose card this level can cancel is then undone according to where the
 * ability lives: on a car, as a standalone entity, or still in preparation. Two groups, trails
 * with a handler and card-tagged speed effectors, let the helpers find the parts of a car-bound
 * ability by card type and car.
 */
using System.Collections.Generic;
using Entitas;


public sealed class CreateEmpSystem : ReactiveSystem<AbilityEntity> {
    readonly AbilityContext abilityContext;
    readonly IGroup<AbilityEntity> abilitiesTrails;
    readonly IGroup<MotionEntity> speedEffectorsWithCard;

    /// <summary>
    /// Kept for the system's lifetime and filled by the ability service's sphere cast, instead of a
    /// new set being made for each Emp.
    /// </summary>
    readonly HashSet<AbilityCastDef> castBuffer;

    readonly IPhysicsService physicsService;

    readonly SoundService soundService;
    readonly CarsAbilityService carsAbilityService;

    public CreateEmpSystem(Contexts contexts, Services services) : base(contexts.ability) {
        abilityContext = contexts.ability;
        abilitiesTrails = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.AbilityTrail, AbilityMatcher.Handler));
        speedEffectorsWithCard = contexts.motion.GetGroup(MotionMatcher.AllOf(MotionMatcher.SpeedEffector, MotionMatcher.Card, MotionMatcher.Handler));
        castBuffer = new HashSet<AbilityCastDef>();

        physicsService = services.PhysicsService;

        soundService = services.SoundService;
        carsAbilityService = services.CarsAbilityService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(
                   AbilityMatcher.AllOf(AbilityMatcher.AbilityPreparation).NoneOf(AbilityMatcher.TimeRemaining)
               );
    }

    protected override bool Filter(AbilityEntity entity) {
        return entity.hasAbilityPreparation && entity.abilityPreparation.card == CardType.Emp && !entity.hasTimeRemaining;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity abilityEntity in entities) {
            CardType type = abilityEntity.abilityPreparation.card;
            EmpAbilityInfo abilityInfo = ((EmpAbilityData) Data.Cards.GetCardAbilityData(type)).GetInfo(abilityEntity.level.value);

            AbilityEntity effectEntity = abilityContext.CreateEntity();
            effectEntity.isEmp = true;
            effectEntity.AddHandler(abilityEntity.handler.value);
            effectEntity.AddTimeRemaining(abilityInfo.duration);
            effectEntity.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.Emp]);
            effectEntity.AddParent(abilityEntity.handler.value.bodyRotationRoot.value.transform, false);
            effectEntity.isDestroyOnTimeRemainingRemove = true;

            soundService.PlaySound("emp_explosion");

            carsAbilityService.SphereCastAbilities(abilityEntity.handler.value.bodyPosition.value.GetPosition(), abilityInfo.radius, castBuffer);

            foreach (var def in castBuffer) {
                // Only card types in this level's destroyEffectsAbilities list are cancelled.
                // Every other record the cast found is left alone.
                if (!abilityInfo.destroyEffectsAbilities.Contains(def.cardType)) {
                    continue;
                }

                switch (def.type) {
                    case AbilityCastDef.Type.OnCar:
                        // An ability that lives on the car has no separate entity to destroy.
                        // Instead, its speed effectors and trail of the same card on that car are
                        // destroyed, and a Flash also loses its immortality component.
                        CarEntity car = (CarEntity) def.entity;

                        //Лучше получить id оружия с которого они созданы, но это ближе к правде за ненадобностью
                        StopSpeedEffectors(def.cardType, car);
                        StopAbilityTrail(def.cardType, car);
                        switch (def.cardType) {
                            case CardType.Flash:
                                car.RemoveFlashImmortality();
                                break;
                        }

                        break;
                    case AbilityCastDef.Type.Independent:
                        switch (def.cardType) {
                            // Rockets, mines, swarms, smart rockets and grenades are flagged to
                            // trigger instead of being destroyed outright.
                            case CardType.Rocket:
                            case CardType.Mine:
                            case CardType.RocketSwarm:
                            case CardType.SmartRocket:
                            case CardType.Grenade:
                                ((AbilityEntity) def.entity).isTrigger = true;
                                break;
                            case CardType.Drone:
                                ((AbilityEntity) def.entity).ReplaceDroneHide(((AbilityEntity) def.entity).droneElement.info.hideTime);
                                break;
                            case CardType.Shock:
                            case CardType.Regeneration:
                            case CardType.Flamethrower:
                            case CardType.Emp:
                                ((AbilityEntity) def.entity).isDestroyed = true;
                                break;
                            case CardType.Shield:
                                ((AbilityEntity) def.entity).handler.value.RemoveShield();
                                ((AbilityEntity) def.entity).isDestroyed = true;
                                break;
                            case CardType.AbsorbingShield:
                                ((AbilityEntity) def.entity).handler.value.isAbsorbingShield = false;
                                ((AbilityEntity) def.entity).isDestroyed = true;
                                break;
                            case CardType.HealingShield:
                                ((AbilityEntity) def.entity).handler.value.RemoveHealingShield();
                                ((AbilityEntity) def.entity).isDestroyed = true;
                                break;
                            case CardType.AbsorbingTurbo:
                                // Absorbing turbo is cleaned up on both sides. The standalone
                                // entity is destroyed, and the owning car loses its turbo
                                // component and its speed effectors and trail for this card.
                                var handlerCar = ((AbilityEntity) def.entity).handler.value;
                                ((AbilityEntity) def.entity).isDestroyed = true;
                                handlerCar.RemoveAbsorbingTurbo();
                                StopSpeedEffectors(def.cardType, handlerCar);
                                StopAbilityTrail(def.cardType, handlerCar);
                                break;
                        }

                        break;
                    case AbilityCastDef.Type.Preparation:
                        ((AbilityEntity) def.entity).isDestroyed = true;
                        break;
                }
            }

            abilityEntity.isDestroyed = true;
        }
    }

    /// <summary>
    /// Marks as destroyed every trail in the trail group that has this card type and is owned by
    /// this car.
    /// </summary>
    private void StopAbilityTrail(CardType abilityType, CarEntity abilityHandler) {
        foreach (var entity in abilitiesTrails) {
            if (entity.abilityTrail.type == abilityType && entity.hasHandler && entity.handler.value == abilityHandler) {
                entity.isDestroyed = true;
            }
        }
    }

    /// <summary>
    /// Loops over the array from GetEntities, so flagging entities cannot disturb the loop. Only
    /// effectors tagged with this card and owned by this car are destroyed, so speed changes from
    /// other cards stay in place.
    /// </summary>
    private void StopSpeedEffectors(CardType abilityType, CarEntity abilityHandler) {
        foreach (var speedEffectorEntity in speedEffectorsWithCard.GetEntities()) {
            if (speedEffectorEntity.card.type == abilityType && speedEffectorEntity.handler.value == abilityHandler) {
                speedEffectorEntity.isDestroyed = true;
            }
        }
    }
}
