/*
 * Decides finishing order as cars cross the finish line. It reacts to Position changes and, once a
 * finish flag exists, checks each live unfinished car against the flag's x. A car past the flag
 * gets Finished and a place one above the current count of finished cars. A new game entity
 * records the place, result, player flag, name, car analytics data and a handler back to the car,
 * and the car's sounds are then stopped.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class CheckFinishSystem : ReactiveSystem<CarEntity>
{
	private readonly LocationContext locationContext;
	private readonly GameContext gameContext;
	private readonly IGroup<CarEntity> notFinishedCars;

	private readonly List<CarEntity> notFinishedCarsBuffer;

	private readonly IGroup<CarEntity> finishedCars;
	private readonly SoundService soundService;

	public CheckFinishSystem(Contexts contexts, Services services) : base(contexts.car)
	{
		locationContext = contexts.location;
		gameContext = contexts.game;
		notFinishedCars =
			contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car).NoneOf(CarMatcher.Finished, CarMatcher.Destroyed));
		notFinishedCarsBuffer = new List<CarEntity>();
		finishedCars = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Finished));
		soundService = services.SoundService;
	}

	protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
	{
		return context.CreateCollector(CarMatcher.Position);
	}

	protected override bool Filter(CarEntity entity)
	{
		return locationContext.isFinishFlag // is ready
		       && entity.hasCar && !entity.isFinished && entity.hasPosition && !entity.isDestroyed;
	}

	protected override void Execute(List<CarEntity> entities)
	{
		// Filter has already required the FinishFlag flag, so the finish entity is read once for
		// the whole batch.
		float finishPositionX = locationContext.finishFlagEntity.position.value.x;

		foreach (CarEntity carEntity in entities)
		{
			// The comparison is strict: a car exactly at the flag's x has not finished yet.
			bool hasReachFinish = finishPositionX < carEntity.position.value.x;
			if (!hasReachFinish)
			{
				continue;
			}

			// The place is read before isFinished is set below, which adds the car to
			// finishedCars. Two cars crossing in one batch therefore get places 1 and 2 in
			// collector order.
			int place = finishedCars.count + 1;

			carEntity.isFinished = true;

			RaceResultType raceResultNow = RaceResultType.FirstPlace;
			switch (place)
			{
				case 1:
					raceResultNow = RaceResultType.FirstPlace;
					break;
				case 2:
					raceResultNow = RaceResultType.SecondPlace;
					break;
				case 3:
					raceResultNow = RaceResultType.ThirdPlace;
					break;
				case 4:
					raceResultNow = RaceResultType.FourthPlace;
					break;
				default:
					break;
			}

			// Finish results live on a separate game entity, and Handler points back to the car.
			GameEntity gameEntity = gameContext.CreateEntity();
			gameEntity.AddPlace(place);
			gameEntity.AddRaceResult(raceResultNow);
			gameEntity.isPlayer = carEntity.isPlayer;
			gameEntity.AddName(carEntity.name.value);
			gameEntity.AddCarAnalytics(carEntity.car.type, carEntity.car.slot.shell.level, carEntity.car.data.classType);
			gameEntity.AddHandler(carEntity);

			soundService.StopSoundsCar(carEntity);
		}
	}
}
