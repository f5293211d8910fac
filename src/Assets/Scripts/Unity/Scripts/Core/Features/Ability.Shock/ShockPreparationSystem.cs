using System.Collections.Generic;
using Entitas;

// A shock being prepared aims at its target (the car ahead, else the closest, never a ghost) and shows its aim;
// CreateShockBulletSystem fires at that target once the preparation is over. With no target the shock is lost.
public sealed class ShockPreparationSystem : ReactiveSystem<AbilityEntity>
{
	readonly Contexts contexts;
	readonly CarsAbilityService carsAbilityService;

	public ShockPreparationSystem(Contexts contexts, Services services) : base(contexts.ability)
	{
		this.contexts = contexts;
		carsAbilityService = services.CarsAbilityService;
	}

	protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
	{
		return context.CreateCollector(AbilityMatcher.AbilityPreparation.Added());
	}

	protected override bool Filter(AbilityEntity entity)
	{
		return entity.hasAbilityPreparation && entity.abilityPreparation.card == CardType.Shock && !entity.hasTarget && !entity.isDestroyed;
	}

	protected override void Execute(List<AbilityEntity> entities)
	{
		foreach (var entity in entities)
		{
			var target = new ForwardCarThenClosestSelector(contexts, entity.handler.value, CardType.Ghost).GetCar(CardType.Shock);
			if (target == null)
			{
				entity.isDestroyed = true;
				continue;
			}

			entity.isPreparationShock = true;
			entity.AddTarget(target);
			carsAbilityService.GetTargetIndicator(entity, AbilityVfxType.ShockTarget);
		}
	}
}
