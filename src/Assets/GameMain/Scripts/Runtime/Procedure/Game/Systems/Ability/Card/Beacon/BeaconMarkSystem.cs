using System.Collections.Generic;
using Entitas;

// A beacon that reaches its target sticks to it and marks the car for the beacon's duration. The mark and the beacon
// handle each other, so the end of the mark (BeaconMarkDestroyedEffectSystem) takes the beacon with it.
public sealed class BeaconMarkSystem : ReactiveSystem<AbilityEntity>
{
	private readonly AbilityContext abilityContext;
	private readonly SoundService soundService;

	public BeaconMarkSystem(Contexts contexts, Services services) : base(contexts.ability)
	{
		abilityContext = contexts.ability;
		soundService = services.SoundService;
	}

	protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
	{
		return context.CreateCollector(AbilityMatcher.Hit.Added(), AbilityMatcher.ArrivedOnTrajectoryPoint.Added());
	}

	protected override bool Filter(AbilityEntity entity)
	{
		return entity.isBeaconElement && (entity.isHit || entity.isArrivedOnTrajectoryPoint) && entity.hasTarget &&
			   entity.hasSpeed && !entity.isDestroyed;
	}

	protected override void Execute(List<AbilityEntity> entities)
	{
		for (var i = 0; i < entities.Count; i++)
		{
			AbilityEntity beacon = entities[i];
			CarEntity target = beacon.target.value;
			BeaconAbilityInfo info = ((BeaconAbilityData) Data.Cards.GetCardAbilityData(beacon.card.type)).GetInfo(beacon.level.value);

			beacon.RemoveSpeed();
			beacon.ReplaceParent(target.view.value.Transform, true);
			target.isBeaconMark = true;

			AbilityEntity markEntity = abilityContext.CreateEntity();
			markEntity.isBeaconEffect = true;
			markEntity.AddCard(beacon.card.type);
			markEntity.AddLevel(beacon.level.value);
			markEntity.AddHandler(target);
			markEntity.AddAbilityHandler(beacon);
			markEntity.AddTimeRemaining(info.duration);
			beacon.AddAbilityHandler(markEntity);

			soundService.PlaySound("beacon_attach");
		}
	}
}
