using Entitas;
using System.Collections.Generic;
using UnityEngine;

// Adds the car's healing to its health (up to the maximum) and gathers it for the healing number.
// CarHealed is reset to 0 (not removed) so that its listeners still hear of the healing.
public sealed class CarHealingSystem : ReactiveSystem<CarEntity>
{
	public CarHealingSystem(Contexts contexts, Services services) : base(contexts.car)
	{
	}

	protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
	{
		return context.CreateCollector(CarMatcher.AllOf(CarMatcher.CarHealed, CarMatcher.CarHealth));
	}

	protected override bool Filter(CarEntity entity)
	{
		return entity.hasCarHealed && entity.carHealed.value > 0f && entity.hasCarHealth && !entity.isDestroyed;
	}

	protected override void Execute(List<CarEntity> entities)
	{
		foreach (var car in entities)
		{
			float health = Mathf.Min(car.carHealth.amount + car.carHealed.value, car.carHealth.max);
			float gathered = car.hasCarGatheredHealing ? car.carGatheredHealing.value : 0f;

			car.ReplaceCarGatheredHealing(gathered + health - car.carHealth.amount);
			car.ReplaceCarHealth(health, car.carHealth.max);
			car.ReplaceCarHealed(0f);
		}
	}
}
