/*
 * On each Execute, the hand-over pass runs before the creation pass. A number created this frame
 * therefore gets its value in a later run, once it has a View, together with anything the car
 * gathered meanwhile. Damage and healing each keep their own component and flag, so one car can
 * wait on one number of each kind at the same time.
 */
using Entitas;
using System.Collections.Generic;

// Shows the gathered damage and healing of the cars as floating numbers: a number's UI entity is created
// (the car is then IncomingDamage or Healing) and, once its view exists, gets the value gathered meanwhile.
public sealed class CarHealthNumbersSystem : IExecuteSystem
{
	private readonly UiContext uiContext;
	private readonly IGroup<CarEntity> damagedCars;
	private readonly IGroup<CarEntity> healedCars;
	/// <summary>
	/// Numbers that have a View but no value yet; adding CarIncomingDamage or CarHealing takes a
	/// number out of this group, so each number is filled only once.
	/// </summary>
	private readonly IGroup<UiEntity> numbers;
	private readonly List<CarEntity> carsBuffer;
	private readonly List<UiEntity> numbersBuffer;

	public CarHealthNumbersSystem(Contexts contexts, Services services)
	{
		uiContext = contexts.ui;
		damagedCars = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.CarGatheredDamage)
			.NoneOf(CarMatcher.IncomingDamage, CarMatcher.Destroyed));
		healedCars = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.CarGatheredHealing)
			.NoneOf(CarMatcher.Healing, CarMatcher.Destroyed));
		numbers = contexts.ui.GetGroup(UiMatcher.AllOf(UiMatcher.Handler, UiMatcher.Asset, UiMatcher.View)
			.NoneOf(UiMatcher.CarIncomingDamage, UiMatcher.CarHealing, UiMatcher.Destroyed));
		carsBuffer = new List<CarEntity>();
		numbersBuffer = new List<UiEntity>();
	}

	public void Execute()
	{
		// A number's kind is known only from its asset path, which is compared by string equality
		// with these entries.
		string damagePath = Data.Assets.carUiElements[CarUiType.IncomingDamage];
		string healingPath = Data.Assets.carUiElements[CarUiType.Healing];

		foreach (var number in numbers.GetEntities(numbersBuffer))
		{
			var car = number.handler.value;
			// If the car is no longer flagged, the number is skipped and stays in the group
			// unchanged.
			if (number.asset.name == damagePath && car.isIncomingDamage)
			{
				number.AddCarIncomingDamage(car.carGatheredDamage.value);
				car.RemoveCarGatheredDamage();
				car.isIncomingDamage = false;
			}
			else if (number.asset.name == healingPath && car.isHealing)
			{
				number.AddCarHealing(car.carGatheredHealing.value);
				car.RemoveCarGatheredHealing();
				car.isHealing = false;
			}
		}

		foreach (var car in damagedCars.GetEntities(carsBuffer))
		{
			// Sums below 1 keep waiting; for example, hits of 0.4, 0.4 and 0.3 show as one number
			// once the total reaches 1.1.
			if (car.carGatheredDamage.value >= 1f)
			{
				CreateNumber(car, damagePath);
				car.isIncomingDamage = true;
			}
		}

		foreach (var car in healedCars.GetEntities(carsBuffer))
		{
			if (car.carGatheredHealing.value >= 1f)
			{
				CreateNumber(car, healingPath);
				car.isHealing = true;
			}
		}
	}

	private void CreateNumber(CarEntity car, string asset)
	{
		var number = uiContext.CreateEntity();
		number.AddAsset(asset);
		number.AddHandler(car);
		// The value is not set here; the first pass adds it once the number has a View.
		number.AddParent(SingletonMonoBehaviour<GameController>.Instance.Game, false);
	}
}
