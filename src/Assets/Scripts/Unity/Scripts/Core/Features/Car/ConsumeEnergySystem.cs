/*
 * Subtracts a car's EnergyConsumption from its energy whenever the collector picks that component
 * up.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

// A played card's energy (EnergyConsumption, set by CardService.TryUseCard) is taken from the car's energy.
public sealed class ConsumeEnergySystem : ReactiveSystem<CarEntity>
{
	public ConsumeEnergySystem(Contexts contexts, Services services) : base(contexts.car)
	{
	}

	protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
	{
		return context.CreateCollector(CarMatcher.EnergyConsumption);
	}

	protected override bool Filter(CarEntity entity)
	{
		// Cars without energy are skipped, and the component may be gone by the time collected
		// entities run.
		return entity.hasEnergyConsumption && entity.hasCarEnergy;
	}

	protected override void Execute(List<CarEntity> entities)
	{
		foreach (var car in entities)
		{
			// Clamped at zero: energy 2 minus a cost of 3 gives 0, not -1.
			car.ReplaceCarEnergy(Mathf.Max(car.carEnergy.amount - car.energyConsumption.amount, 0f));
		}
	}
}
