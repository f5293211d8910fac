using Entitas;

/// <summary>
/// Spawns a short muzzle effect whenever a projectile element of one of eight kinds appears in the
/// ability context. Each kind maps to one effect type. The effect is parented to the Gun emitter's
/// appear root for the element's card, and it is destroyed after its 1.5-second TimeRemaining is
/// removed.
/// </summary>
public sealed class ShotEffectByCardSystem : ReactiveSystem<AbilityEntity>
{
	readonly AbilityContext abilityContext;
	readonly CarsAbilityService carsAbilityService;

	public ShotEffectByCardSystem(Contexts contexts, Services services) : base(contexts.ability)
	{
		abilityContext = contexts.ability;
		carsAbilityService = services.CarsAbilityService;
	}

	protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
	{
		// Adding any of the eight components triggers collection; an entity that receives two of
		// them in one frame is still collected only once.
		return context.CreateCollector(
			AbilityMatcher.RocketElement.Added(),
			AbilityMatcher.RocketSwarmElement.Added(),
			AbilityMatcher.GrenadeElement.Added(),
			AbilityMatcher.HarpoonElement.Added(),
			AbilityMatcher.SmartRocketElement.Added(),
			AbilityMatcher.FrozenRocketElement.Added(),
			AbilityMatcher.AtomicRocketElement.Added(),
			AbilityMatcher.BeaconElement.Added()
		);
	}

	protected override bool Filter(AbilityEntity entity)
	{
		// GrenadeElement carries data, hence the has check instead of is.
		return entity.isRocketElement || entity.isRocketSwarmElement || entity.hasGrenadeElement || 
			entity.isHarpoonElement || entity.isSmartRocketElement || entity.isFrozenRocketElement || 
			entity.isAtomicRocketElement || entity.isBeaconElement;
	}

	protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities)
	{
		for (int i = 0, count = entities.Count; i < count; i++)
		{
			AbilityVfxType? vfx = null;
			
			// Checks run in this order, so an entity with several element kinds gets the first
			// match; for example, rocket plus harpoon yields DamageEmitter.
			if (entities[i].isRocketElement || entities[i].isRocketSwarmElement || entities[i].hasGrenadeElement ||
				entities[i].isSmartRocketElement || entities[i].isFrozenRocketElement)
			{
				vfx = AbilityVfxType.DamageEmitter;
			}
			else if (entities[i].isHarpoonElement)
			{
				vfx = AbilityVfxType.HarpoonShot;
			}
			else if (entities[i].isBeaconElement)
			{
				vfx = AbilityVfxType.BeaconShot;
			}
			else if (entities[i].isAtomicRocketElement)
			{
				vfx = AbilityVfxType.AtomicRocketShot;
			}

			// Each branch above covers one of the Filter's eight kinds, so every filtered entity
			// arrives here with a value.
			if (vfx.HasValue)
			{
				var abilityVfxEntity = abilityContext.CreateEntity();
				abilityVfxEntity.AddAsset(Data.Assets.abilityVfx[vfx.Value]);
				abilityVfxEntity.AddParent(
					carsAbilityService.GetEmitterForAbilityWithType(entities[i], EmitterType.Gun).abilityRootEmitter
						.value.GetAppearAbilityRoot(entities[i].card.type), false);
				abilityVfxEntity.AddTimeRemaining(1.5f);
				abilityVfxEntity.isPoolView = true;
				abilityVfxEntity.isDestroyOnTimeRemainingRemove = true;
			}
		}
	}
}
