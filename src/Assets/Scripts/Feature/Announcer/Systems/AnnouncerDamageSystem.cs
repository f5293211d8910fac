/*
 * Collects ability results whose success state is added. It keeps those aimed at the player by
 * another handler or by no handler. One announcer is created per batch, however many results
 * arrived.
 */
using System.Collections.Generic;
using Entitas;

// An enemy's ability hit the player: Ouch when it dealt damage, Blocked when the player's defence stopped it.
public sealed class AnnouncerDamageSystem : ReactiveSystem<AbilityEntity>
{
	private readonly AnnouncerService announcerService;

	public AnnouncerDamageSystem(Contexts contexts, Services services) : base(contexts.ability)
	{
		announcerService = services.AnnouncerService;
	}

	protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
	{
		return context.CreateCollector(AbilityMatcher.AbilityResultSuccess.Added());
	}

	protected override bool Filter(AbilityEntity entity)
	{
		// A result with no handler passes; only self-targeted results are dropped.
		if (!entity.isAbilityResult || !entity.hasAbilityResultSuccess || !entity.hasTarget || !entity.target.value.isPlayer
			|| entity.hasHandler && entity.handler.value == entity.target.value)
			return false;

		var type = entity.abilityResultSuccess.value;
		// A Success without the deal-damage flag is ignored.
		return type == AbilityResultSuccessComponent.Type.Blocked
			|| type == AbilityResultSuccessComponent.Type.Success && entity.isAbilityResultDealDamage;
	}

	protected override void Execute(List<AbilityEntity> entities)
	{
		// The last collected result decides: a batch of Blocked followed by a damaging Success
		// shows Ouch.
		var blocked = entities[entities.Count - 1].abilityResultSuccess.value == AbilityResultSuccessComponent.Type.Blocked;
		announcerService.CreateAnnouncer(blocked ? AnnouncerType.Blocked : AnnouncerType.Ouch, false);
	}
}
