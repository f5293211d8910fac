using System.Collections.Generic;
using Entitas;

// CarCollision lets a turbo slam hit each car once (HittedByTurboSlam); when the slam is over, its hit cars can be hit again.
public sealed class HittedByTurboSlamRemoveSystem : ReactiveSystem<CarEntity>
{
	readonly IGroup<CarEntity> hittedCars;
	readonly List<CarEntity> hittedCarsBuffer;

	public HittedByTurboSlamRemoveSystem(Contexts contexts, Services services) : base(contexts.car)
	{
		hittedCars = contexts.car.GetGroup(CarMatcher.HittedByTurboSlam);
		hittedCarsBuffer = new List<CarEntity>();
	}

	protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
	{
		return context.CreateCollector(CarMatcher.TurboSlam.Removed());
	}

	protected override bool Filter(CarEntity entity)
	{
		return !entity.isTurboSlam;
	}

	protected override void Execute(List<CarEntity> entities)
	{
		foreach (CarEntity car in hittedCars.GetEntities(hittedCarsBuffer))
		{
			if (entities.Contains(car.hittedByTurboSlam.hitter))
				car.RemoveHittedByTurboSlam();
		}
	}
}
