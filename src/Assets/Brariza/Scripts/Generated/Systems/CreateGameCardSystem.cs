using System.Collections.Generic;
using Entitas;
using UnityEngine;

// The race hand: every car that gets its Car (type, data, slot) gets one card per ability of its shell and of its slot,
// at the player's card levels for the player and at the levels its slot was given for a bot.
// Only the player's cards have a view (the Game screen's card element).
public sealed class CreateGameCardSystem : ReactiveSystem<CarEntity> {

	readonly CardContext cardContext;

	public CreateGameCardSystem(Contexts contexts, Services services) : base(contexts.car) {
		cardContext = contexts.card;
	}

	protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
		return context.CreateCollector(CarMatcher.Car.Added());
	}

	protected override bool Filter(CarEntity entity) {
		return entity.hasCar && entity.car.slot != null && !entity.isDestroyed;
	}

	protected override void Execute(List<CarEntity> entities) {
		foreach (var car in entities) {
			var slot = car.car.slot;

			var shellAbilities = slot.shell.abilities;
			for (var i = 0; shellAbilities != null && i < shellAbilities.Count; i++) {
				var level = Mathf.CeilToInt((slot.shell.level + 1) / 2f);
				level = i % 2 != 0 ? slot.shell.level + 1 - level : level;
				CreateCard(car, shellAbilities[i], level);
			}

			if (car.isPlayer) {
				slot.SetAbilitiesLevel(type => Data.Cards.GetCardData(type).Level);
			}
			slot.EnumerateAbilities((type, level) => CreateCard(car, type, level));
		}
	}

	void CreateCard(CarEntity car, CardType type, int level) {
		if (type == CardType.None) {
			return;
		}

		var data = Data.Cards.GetCardData(type);
		level = Mathf.Clamp(level, 1, data.MaxLevel);

		var card = cardContext.CreateEntity();
		card.AddCard(type);
		card.AddLevel(level);
		card.AddEnergy(data.General.energy);
		card.AddCardCooldownMax(GetCooldown(type, level));
		card.AddHandler(car);

		if (car.isPlayer) {
			card.AddAsset(Data.Assets.screens[ScreenType.Game].elements[ScreenElementType.Card]);
			card.isPoolView = true;
		}
	}

	static float GetCooldown(CardType type, int level) {
		var cooldown = Data.Cards.GetCardAbilityData(type).featureInfos.Find(info => info.type == CardFeatureType.Cooldown);
		return cooldown == null ? 0f : cooldown.values[Mathf.Clamp(level - 1, 0, cooldown.values.Count - 1)].value;
	}
}
