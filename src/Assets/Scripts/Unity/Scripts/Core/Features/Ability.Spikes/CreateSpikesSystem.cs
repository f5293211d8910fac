/*
 * Places spikes for a Spikes preparation. A new element entity gets the level's info, the handler
 * car, a blinking time from that info and the spikes asset under the game root. The preparation is
 * flagged destroyed. This system sets no timer, no position and no sound.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CreateSpikesSystem : ReactiveSystem<AbilityEntity>
{
	readonly AbilityContext abilityContext;

	public CreateSpikesSystem(Contexts contexts, Services services) : base(contexts.ability)
	{
		abilityContext = contexts.ability;
	}

	protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
	{
		return context.CreateCollector(AbilityMatcher.AbilityPreparation.NoneOf(AbilityMatcher.TimeRemaining));
	}

	protected override bool Filter(AbilityEntity entity)
	{
		return entity.hasAbilityPreparation && entity.abilityPreparation.card == CardType.Spikes && 
			entity.hasTimeRemaining == false; 
	}

	protected override void Execute(List<AbilityEntity> entities)
	{
		foreach (var entity in entities)
		{
			var card = entity.abilityPreparation.card;
			var info = ((SpikesAbilityData) Data.Cards.GetCardAbilityData(card)).GetInfo(entity.level.value);

			var spikesEntity = abilityContext.CreateEntity();
			// The whole level info is stored on the element.
			spikesEntity.AddSpikesElement(info);
			spikesEntity.AddHandler(entity.handler.value);
			spikesEntity.AddElementBlink(info.blinkingTime);
			spikesEntity.AddAsset(Data.Assets.abilityElements[AbilityElementType.Spikes]);
			spikesEntity.AddParent(GameController.Instance.Game, false);
			spikesEntity.isPoolView = true;
			
			entity.isDestroyed = true;
		}
	}
}
