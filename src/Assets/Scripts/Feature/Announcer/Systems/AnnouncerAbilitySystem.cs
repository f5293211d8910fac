/*
 * Reacts to ability results that gain a success state and keeps those where the player's card hit
 * another entity and succeeded. Each kept result either marks the existing announcer for its card
 * as hit, or asks AnnouncerService for a new announcer and tags it with the card type.
 */
using System.Collections.Generic;
using Entitas;

// The player's ability hit an enemy: an announcer for it shows (Boom for blasts, NiceShot for the rest);
// another hit with the same card while it shows bounces it again.
public sealed class AnnouncerAbilitySystem : ReactiveSystem<AbilityEntity>
{
	/// <summary>
	/// Looked up with IndexOf below: for example, Grenade maps to Boom, and a card absent from this
	/// array maps to NiceShot.
	/// </summary>
	private static readonly CardType[] BoomAbilities = { CardType.Mine, CardType.Grenade, CardType.AtomicRocket, CardType.SelfDestruction };

	private readonly AnnouncerService announcerService;

	public AnnouncerAbilitySystem(Contexts contexts, Services services) : base(contexts.ability)
	{
		announcerService = services.AnnouncerService;
	}

	protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
	{
		return context.CreateCollector(AbilityMatcher.AbilityResultSuccess.Added());
	}

	protected override bool Filter(AbilityEntity entity)
	{
		return entity.isAbilityResult && entity.hasAbilityResultSuccess && entity.hasHandler && entity.hasTarget && entity.hasCard
			&& entity.handler.value.isPlayer && entity.target.value != entity.handler.value
			&& entity.abilityResultSuccess.value == AbilityResultSuccessComponent.Type.Success;
	}

	protected override void Execute(List<AbilityEntity> entities)
	{
		foreach (var result in entities)
		{
			var cardType = result.card.type;
			var announcer = announcerService.GetAbilityAnnouncer(cardType);
			// An announcer already tied to this card is only marked hit, so no duplicate is
			// created.
			if (announcer != null)
			{
				announcer.isHit = true;
				continue;
			}

			var type = System.Array.IndexOf(BoomAbilities, cardType) >= 0 ? AnnouncerType.Boom : AnnouncerType.NiceShot;
			announcer = announcerService.CreateAnnouncer(type, false);
			// CreateAnnouncer may return null; the card then goes unannounced.
			if (announcer != null)
			{
				announcer.AddCard(cardType);
			}
		}
	}
}
