/*
 * Gives cars the emitter entities their card needs. When a card entity gains a Handler pointing at
 * a car that is not destroyed, each emitter type in that card's data that the car's CarEmitters
 * dictionary lacks gets a new emitter entity. That entity holds a Handler back to the car and is
 * added to the dictionary.
 */
using System.Collections.Generic;
using Entitas;

public class SetTypeEmitterSystem : ReactiveSystem<CardEntity> {
	public SetTypeEmitterSystem(Contexts contexts)
		: base(contexts.card) { }

	protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
		return context.CreateCollector(CardMatcher.AllOf(CardMatcher.Handler));
	}

	protected override bool Filter(CardEntity entity) {
		return entity.hasHandler &&
		       !entity.handler.value.isDestroyed;
	}

	protected override void Execute(List<CardEntity> entities) {
		for (int i = 0; i < entities.Count; i++) {
			var carEntity = entities[i].handler.value;
			CardType cardType = entities[i].card.type;
			if(cardType == CardType.Null)continue;

				// A car without CarEmitters starts from a new empty dictionary. It is stored on
				// the car only once at least one emitter has been added, and each Replace
				// re-stores the same dictionary.
				var dictionaryEmittersEntity = (carEntity.hasCarEmitters) ? carEntity.carEmitters.value : new Dictionary<EmitterType, EmitterEntity>();

			var setEmitters = Data.Cards.GetCardData(cardType).GetAllEmittersType();
			foreach (var emmiterType in setEmitters) {
				if (dictionaryEmittersEntity.ContainsKey(emmiterType)) continue;

				var emitterEntity = Contexts.sharedInstance.emitter.CreateEntity();
				emitterEntity.AddEmitter(emmiterType);
				emitterEntity.AddHandler(carEntity);

				dictionaryEmittersEntity.Add(emmiterType, emitterEntity);
				carEntity.ReplaceCarEmitters(dictionaryEmittersEntity);
			}
		}
	}
}
