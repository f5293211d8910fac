using Entitas;
using System.Collections.Generic;
using UnityEngine;

// Takes the car's damage (less its resistance) from its health and gathers it for the damage number;
// a car without health left is destroyed. A car past the finish line is out of the race and takes no damage. CarDamage is reset to 0 (not removed) so that its listeners still hear of the hit.
public sealed class CarDamageSystem : ReactiveSystem<CarEntity>
{
	public CarDamageSystem(Contexts contexts, Services services) : base(contexts.car)
	{
	}

	protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
	{
		return context.CreateCollector(CarMatcher.AllOf(CarMatcher.CarDamage, CarMatcher.CarHealth));
	}

	protected override bool Filter(CarEntity entity)
	{
		return entity.hasCarDamage && entity.carDamage.amount > 0f && entity.hasCarHealth && !entity.isDestroyed && !entity.isFinished;
	}

	protected override void Execute(List<CarEntity> entities)
	{
		foreach (var car in entities)
		{
			float resistance = car.hasCarDamageResistance ? car.carDamageResistance.value : 0f;
			float health = Mathf.Max(car.carHealth.amount - car.carDamage.amount * (1f - resistance), 0f);
			float gathered = car.hasCarGatheredDamage ? car.carGatheredDamage.value : 0f;

			car.ReplaceCarGatheredDamage(gathered + car.carHealth.amount - health);
			car.ReplaceCarHealth(health, car.carHealth.max);
			car.ReplaceCarDamage(0f);

			if (health <= 0f)
			{
				car.isDestroyed = true;
			}
		}
	}
}
