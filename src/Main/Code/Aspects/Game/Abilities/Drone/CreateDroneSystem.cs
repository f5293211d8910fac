/*
 * Spawns a drone for a prepared Drone card. Execute builds a new ability entity holding the
 * level's drone info, a target selector, a launch timer set to the info's show time, the level and
 * the view asset. It attaches the entity to the car's body rotation root at that root's position,
 * then plays the activation sound and destroys the preparation entity.
 */
using Entitas;
using UnityEngine;


public sealed class CreateDroneSystem : ReactiveSystem<AbilityEntity> {
    readonly Contexts contexts;

    readonly SoundService soundService;

    public CreateDroneSystem(Contexts contexts, Services services) : base(contexts.ability) {
        this.contexts = contexts;
        soundService = services.SoundService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(
                   AbilityMatcher.AllOf(AbilityMatcher.AbilityPreparation).NoneOf(AbilityMatcher.TimeRemaining)
               );
    }

    protected override bool Filter(AbilityEntity entity) {
        return entity.hasAbilityPreparation && entity.abilityPreparation.card == CardType.Drone && !entity.hasTimeRemaining;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity abilityEntity in entities) {
            CardType type = abilityEntity.abilityPreparation.card;
            DroneAbilityInfo abilityInfo = ((DroneAbilityData) Data.Cards.GetCardAbilityData(type)).GetInfo(abilityEntity.level.value);

            AbilityEntity entity = contexts.ability.CreateEntity();
            entity.AddCard(type);
            // The selector holds both the handler car and the new drone entity, so each drone gets
            // its own selector. It can only be built after CreateEntity.
            entity.AddTargetSelector(new DroneTargetCarSelector(contexts, abilityEntity.handler.value, entity, abilityInfo, CardType.Ghost));
            entity.AddDroneElement(abilityInfo);
            entity.AddHandler(abilityEntity.handler.value);
            entity.AddAsset(Data.Assets.abilityElements[AbilityElementType.Drone]);
            entity.AddDroneLaunch(abilityInfo.showTime);
            entity.AddLevel(abilityEntity.level.value);
            entity.AddPosition(abilityEntity.handler.value.bodyRotationRoot.value.transform.position);
            entity.AddParent(abilityEntity.handler.value.bodyRotationRoot.value.transform, true);

            soundService.PlaySound("drone_activated");
            abilityEntity.isDestroyed = true;
        }
    }
}
