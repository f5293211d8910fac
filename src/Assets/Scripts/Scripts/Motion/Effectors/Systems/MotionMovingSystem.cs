using Entitas;
using UnityEngine;

// The cars that speed effectors move (MotionMoving) go along the motion world by their speed.
public sealed class MotionMovingSystem : IExecuteSystem
{
	readonly IGroup<CarEntity> movingCars;
	readonly ITimeService timeService;

	public MotionMovingSystem(Contexts contexts, Services services)
	{
		movingCars = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.MotionMoving, CarMatcher.RelativePosition));
		timeService = services.TimeService;
	}

	public void Execute()
	{
		float deltaTime = timeService.DeltaTime();
		foreach (CarEntity car in movingCars.GetEntities())
		{
			float speed = car.motionMoving.speed * (!car.hasTimeScale ? 1f : car.timeScale.value);
			car.ReplaceRelativePosition(car.relativePosition.value + Vector3.right * speed * deltaTime);
		}
	}
}
