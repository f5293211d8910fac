/*
 * Turns a Shock preparation that has a target into a travelling shock bullet. The bullet copies
 * the level, target and handler, and starts at the Shock appear root of the preparation's emitter.
 * It sits under the game root and follows a linear trajectory at the level's shot speed. It also
 * takes over the target indicator, and CreateShockSystem resolves the hit when it arrives.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CreateShockBulletSystem : ReactiveSystem<AbilityEntity>
{
	readonly AbilityContext abilityContext;
	readonly SoundService soundService;
	readonly CarsAbilityService carsAbilityService;

	public CreateShockBulletSystem(Contexts contexts, Services services) : base(contexts.ability)
	{
		abilityContext = contexts.ability;
		soundService = services.SoundService;
		carsAbilityService = services.CarsAbilityService;
	}

	protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
	{
		return context.CreateCollector(AbilityMatcher.AbilityPreparation.NoneOf(AbilityMatcher.TimeRemaining));
	}

	protected override bool Filter(AbilityEntity entity)
	{
		// Shock preparations without a target are not handled by this system.
		return entity.hasAbilityPreparation && entity.abilityPreparation.card == CardType.Shock && 
			entity.hasTarget && entity.hasTimeRemaining == false;
	}

	protected override void Execute(List<AbilityEntity> entities)
	{
		foreach (var entity in entities)
		{
			var card = entity.abilityPreparation.card;
			// This only sets a flag, so the level, target and handler read below are still on the
			// entity.
			entity.isDestroyed = true;

			var info = ((ShockAbilityData) Data.Cards.GetCardAbilityData(card)).GetInfo(entity.level.value);

			var emitter = carsAbilityService.GetEmitterForAbilityWithType(entity, entity.emitter.type);
	
			var bulletEntity = abilityContext.CreateEntity();
			bulletEntity.AddShockShot(info);
			bulletEntity.AddCard(card);
			bulletEntity.AddLevel(entity.level.value);
			bulletEntity.AddAsset(Data.Assets.abilityElements[AbilityElementType.ShockBullet]);
			bulletEntity.AddTarget(entity.target.value);
			bulletEntity.AddHandler(entity.handler.value);
			bulletEntity.AddParent(GameController.Instance.Game, false);
			// Only the root's current position is copied; the bullet itself is parented to the
			// game root.
			bulletEntity.AddPosition(emitter.abilityRootEmitter.value.GetAppearAbilityRoot(CardType.Shock).position);
			bulletEntity.AddSpeed(info.shotSpeed);
			bulletEntity.AddAbilityTrajectory(new LinearTrajectory(false));
			bulletEntity.isPoolView = true;
			
			var targetIndicatorEntity = carsAbilityService.GetTargetIndicator(entity , AbilityVfxType.ShockTarget);
			// The indicator returned for this preparation gets the bullet as its ability handler.
			targetIndicatorEntity.ReplaceAbilityHandler(bulletEntity);
			
			// The shot sound is bound to the preparation entity, not to the bullet.
			soundService.PlaySoundAbility(Sounds.shock_shoot, entity);
			
		}
	}
}
