/*
 * Turns each prepared Grenade card into a grenade volley entity aimed at a selected car;
 * GrenadeSpawnSystem then fires the grenades one by one from that volley. If the selector finds no
 * car, the preparation is still consumed and nothing is fired.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CreateGrenadeSystem : ReactiveSystem<AbilityEntity> {
    private readonly Contexts contexts;

    public CreateGrenadeSystem(Contexts contexts, Services services) : base(contexts.ability) {
        this.contexts = contexts;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.AllOf(AbilityMatcher.AbilityPreparation)
                .NoneOf(AbilityMatcher.TimeRemaining));
    }

    protected override bool Filter(AbilityEntity entity) {
        return entity.hasAbilityPreparation &&
               entity.abilityPreparation.card == CardType.Grenade &&
               !entity.hasTimeRemaining;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        // Reading the card from the first entity is valid for the whole batch because Filter
        // admits only Grenade preparations, and Execute is only called with a non-empty list.
        CardType cardType = entities[0].abilityPreparation.card;
        GrenadeAbilityData abilityData = (GrenadeAbilityData) Data.Cards.GetCardAbilityData(cardType);

        foreach (AbilityEntity ability in entities) {
            // Marked destroyed before target selection, so the preparation is consumed even when
            // no car is found.
            ability.isDestroyed = true;
            // Selection starts from the casting car, with a card array holding Ghost passed to the
            // selector.
            var selector = new ForwardCarThenClosestSelector(contexts, ability.handler.value, new[] { CardType.Ghost });
            CarEntity selectedCar = selector.GetCar(cardType);
            if (selectedCar == null)
                continue;
            
            GrenadeAbilityInfo info = abilityData.GetInfo(ability.level.value);
            // Volley entity: GrenadeVolley being added triggers GrenadeSpawnSystem, which reads
            // Target, RocketInfo, Card, Handler and Emitter from it.
            AbilityEntity grenadeVolley = contexts.ability.CreateEntity();
            grenadeVolley.AddGrenadeVolley(info.grenadesCount);
            grenadeVolley.AddCard(cardType);
            grenadeVolley.AddHandler(ability.handler.value);
            grenadeVolley.AddTarget(selectedCar);
            grenadeVolley.AddRocketInfo(info);
            grenadeVolley.AddEmitter(ability.emitter.type);
        }
    }
}
