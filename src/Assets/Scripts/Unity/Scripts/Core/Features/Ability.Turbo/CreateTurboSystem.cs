using System.Collections.Generic;
using Entitas;

/// <summary>
/// Activates Turbo on the handler car. It applies the level's speed curve tagged with Turbo and
/// spawns two timed entities with the same duration. The flame on the emitter root is not destroyed
/// when its timer ends; TurboTrailDetachSystem detaches it instead. The trail on the car's view is
/// destroyed when its timer ends.
/// </summary>
public sealed class CreateTurboSystem : ReactiveSystem<AbilityEntity>
{
	readonly AbilityContext abilityContext;
	readonly CarsMotionService carsMotionService;
	readonly CarsAbilityService carsAbilityService;
	readonly SoundService soundService;

	public CreateTurboSystem(Contexts contexts, Services services) : base(contexts.ability)
	{
		abilityContext = contexts.ability;
		carsMotionService = services.CarsMotionService;
		carsAbilityService = services.CarsAbilityService;
		soundService = services.SoundService;
	}

	protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
	{
		return context.CreateCollector(AbilityMatcher.AbilityPreparation.NoneOf(AbilityMatcher.TimeRemaining));
	}

	protected override bool Filter(AbilityEntity entity)
	{
		return entity.hasAbilityPreparation && entity.abilityPreparation.card == CardType.Turbo && entity.hasTimeRemaining == false;
	}

	protected override void Execute(List<AbilityEntity> entities)
	{
		foreach (var entity in entities)
		{
			var card = entity.abilityPreparation.card;
			var info = ((TurboAbilityData) Data.Cards.GetCardAbilityData(card)).GetInfo(entity.level.value);
			// Tagged with CardType.Turbo directly; after Filter this equals the card variable.
			carsMotionService.ApplySpeedCurve(entity.handler.value, info.speedCurve, CardType.Turbo);

			var emitter = carsAbilityService.GetEmitterForAbilityWithType(entity, entity.emitter.type);
			
			var turboVfx = abilityContext.CreateEntity();
			// This flag plus the Handler is what TurboTrailDetachSystem matches on.
			turboVfx.isTurboElement = true;
			turboVfx.AddHandler(entity.handler.value);
			turboVfx.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.TurboFlame]);
			turboVfx.AddCard(card);
			turboVfx.AddLevel(entity.level.value);
			turboVfx.AddParent(emitter.abilityRootEmitter.value.GetAppearAbilityRoot(card), false);
			// Unlike the trail below, this entity has no destroy flag, so its expiry goes to
			// TurboTrailDetachSystem.
			turboVfx.AddTimeRemaining(info.duration);
			turboVfx.isPoolView = true;

			var turboTrailEntity = abilityContext.CreateEntity();
			turboTrailEntity.AddAbilityTrail(card);
			turboTrailEntity.AddHandler(entity.handler.value);
			turboTrailEntity.AddTimeRemaining(info.duration);
			// Parented to the car's view transform with the flag true; the TurboSlam trail passes
			// false.
			turboTrailEntity.AddParent(entity.handler.value.view.value.Transform, true);
			turboTrailEntity.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.TurboTrail]);
			turboTrailEntity.isDestroyOnTimeRemainingRemove = true;
			turboTrailEntity.isPoolView = true;
			
			soundService.PlaySound(Sounds.turbo_activated);
			entity.isDestroyed = true;
		}
	}
}
