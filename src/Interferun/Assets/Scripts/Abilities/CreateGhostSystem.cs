/*
 * Turns a prepared Ghost card into an active effect. The owning car gets a normalized speed curve
 * and a Ghost component, and a separate timer entity carries the duration. Abilities of the card's
 * dropped types aimed at the car are destroyed. The timer entity is what GhostTimeRemovedSystem
 * reacts to when its TimeRemaining is removed, and that system then takes Ghost off the car again.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CreateGhostSystem : ReactiveSystem<AbilityEntity> {
    private readonly AbilityContext abilityContext;
    private readonly CarsMotionService carsMotionService;
    private readonly CarsAbilityService carsAbilityService;
    private readonly SoundService soundService;

    public CreateGhostSystem(Contexts contexts, Services services) : base(contexts.ability) {
        abilityContext = contexts.ability;
        carsMotionService = services.CarsMotionService;
        carsAbilityService = services.CarsAbilityService;
        soundService = services.SoundService;
    }

    /// <summary>
    /// The grenade and harpoon creators use this same trigger. The card check lives in Filter,
    /// which Entitas runs at execution time, so each system only takes preparations of its own
    /// card.
    /// </summary>
    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.AllOf(AbilityMatcher.AbilityPreparation)
                .NoneOf(AbilityMatcher.TimeRemaining));
    }

    protected override bool Filter(AbilityEntity entity) {
        return entity.hasAbilityPreparation &&
               entity.abilityPreparation.card == CardType.Ghost &&
               !entity.hasTimeRemaining;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        for (int i = 0, count = entities.Count; i < count; i++) {
            // The level selects the tuning row. The cast holds because Filter admitted only Ghost
            // preparations.
            GhostAbilityInfo info = ((GhostAbilityData) Data.Cards.GetCardAbilityData(entities[i].abilityPreparation.card))
                .GetInfo(entities[i].level.value);

            carsMotionService.ApplyNormalizedSpeedCurve(entities[i].handler.value, info.normalizedCurve,
                info.speedScale, info.duration);

            // Timer entity: Handler points at the car, TimeRemaining counts down info.duration,
            // and Ghost marks it for GhostTimeRemovedSystem.
            AbilityEntity ghostAbility = abilityContext.CreateEntity();
            ghostAbility.AddHandler(entities[i].handler.value);
            ghostAbility.AddTimeRemaining(info.duration);
            ghostAbility.AddGhost(info);

            soundService.PlaySound("ghost_activated");
            entities[i].handler.value.AddGhost(info);

            // A null lookup means there is nothing of that type to drop.
            foreach (CardType cardType in info.droppedAbilities) {
                AbilityEntity ability = carsAbilityService.GetAbilityByTarget(entities[i].handler.value,
                    cardType);
                if (ability != null)
                    ability.isDestroyed = true;
            }

            // The preparation is consumed once the effect is set up.
            entities[i].isDestroyed = true;
        }
    }
}
