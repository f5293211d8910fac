using System.Collections.Generic;
using Entitas;

public abstract class BaseCarSelector
{
	protected CarEntity ownerCar;

	private readonly IGroup<CarEntity> cars;
	private readonly IGroup<MotionEntity> abilityEffectors;
	private readonly List<CarEntity> carsBuffer;
	private readonly CardType[] ignoreCarWithAbilities;

	protected BaseCarSelector(Contexts contexts, params CardType[] ignoreCarWithAbilities)
	{
		cars = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.RelativePosition).NoneOf(CarMatcher.Destroyed));
		abilityEffectors = contexts.motion.GetGroup(MotionMatcher.AllOf(MotionMatcher.Handler, MotionMatcher.Card)
			.AnyOf(MotionMatcher.BodyEffector, MotionMatcher.SpeedEffector).NoneOf(MotionMatcher.Destroyed));
		carsBuffer = new List<CarEntity>();
		this.ignoreCarWithAbilities = ignoreCarWithAbilities;
	}

	protected abstract CarEntity FindCarTarget(List<CarEntity> carEntities);

	// Candidates are the racing cars, less those under one of the ignored abilities.
	protected CarEntity SelectCar(CardType abilityType)
	{
		cars.GetEntities(carsBuffer);
		carsBuffer.RemoveAll(HasIgnoredAbility);
		return FindCarTarget(carsBuffer);
	}

	// A car is under an ability while it is a ghost (Ghost) or while an effector of the ability moves it (Roll, ...).
	private bool HasIgnoredAbility(CarEntity car)
	{
		foreach (var type in ignoreCarWithAbilities)
		{
			if (type == CardType.Ghost && car.hasGhost)
				return true;

			foreach (var effector in abilityEffectors)
			{
				if (effector.handler.value == car && effector.card.type == type)
					return true;
			}
		}
		return false;
	}
}
