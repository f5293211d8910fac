/*
 * Starts the pre-finish slow motion by giving the active game mode a time-scale curve. It reacts
 * when cars gain Position or CarKilled, and passes a car only while the game mode has no TimeScale
 * yet and the car is not Destroyed. A car qualifies when it is within metersBeforeFinish of the
 * finish flag while the player car exists and has not finished. A killed car also qualifies when
 * it is the player, or the last alive car outside Pursuit mode. Once TimeScale is added, Filter
 * rejects all later cars.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class FinishTimeScaleSystem : ReactiveSystem<CarEntity>
{
	private readonly GameContext gameContext;
	private readonly IGroup<LocationEntity> finishFlagGroup;
	private readonly IGroup<GameEntity> timeScaledActiveGameModeGroup;
	private readonly IGroup<CarEntity> playerCarGroup;
	private readonly IGroup<CarEntity> aliveCars;
	private readonly SoundService soundService;

	public FinishTimeScaleSystem(Contexts contexts, Services services) : base(contexts.car)
	{
		gameContext = contexts.game;
		finishFlagGroup = contexts.location.GetGroup(LocationMatcher.AllOf(LocationMatcher.FinishFlag, LocationMatcher.Position));
		timeScaledActiveGameModeGroup =
			contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.ActiveGameMode, GameMatcher.TimeScale));
		playerCarGroup = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Player).NoneOf(CarMatcher.Destroyed));
		aliveCars = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car).NoneOf(CarMatcher.Destroyed));
		soundService = services.SoundService;
	}

	protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
	{
		return context.CreateCollector(CarMatcher.Position.Added(), CarMatcher.CarKilled.Added());
	}

	protected override bool Filter(CarEntity entity)
	{
		// The killed car is not Destroyed and so still counts in aliveCars; a count of 1 means it
		// is the only car left.
		return timeScaledActiveGameModeGroup.count == 0 && !entity.isDestroyed &&
		       (DoesCarApproachFinish(entity) || entity.isCarKilled && // kill by enemy or by player
		                                           (entity.isPlayer || // player was killed
		                                            aliveCars.count == 1 &&
		                                            gameContext.activeGameMode.value !=
		                                            GameMode.Pursuit)); // last alive car and not pursuit
	}

	protected override void Execute(List<CarEntity> entities)
	{
		for (int iCars = 0; iCars < entities.Count; iCars++)
		{
			// The slow-motion sound plays once per approaching car in the batch, while a killed
			// car alone starts the time scale without it.
			if (DoesCarApproachFinish(entities[iCars]))
			{
				soundService.PlaySound("ui_gameresult_finish_slowmotion");
			}
		}

		// Adding TimeScale here puts the entity into timeScaledActiveGameModeGroup, which closes
		// Filter.
		GameEntity gameModeEntity = gameContext.activeGameModeEntity;
		gameModeEntity.AddCurve(Data.Camera.beforeFinishTimeScaleInfo.timeScaleCurve);
		gameModeEntity.AddTimeScale(1.0f);
	}

	private bool ShouldAliveCarTriggerTimeScale(CarEntity carEntity)
	{
		// GetSingleEntity expects at most one player car and one finish flag in their groups.
		if (playerCarGroup.count == 0 || playerCarGroup.GetSingleEntity().isFinished)
		{
			return false;
		}

		if (finishFlagGroup.count == 0)
		{
			return false;
		}

		Vector3 finishFlagPosition = finishFlagGroup.GetSingleEntity().position.value;
		Vector3 carPosition = carEntity.position.value;

		// This also holds for cars past the flag, where the difference is negative. Example: flag
		// at 500 and margin 30: a car at 475 gives 25, which qualifies.
		return finishFlagPosition.x - carPosition.x <= Data.Camera.beforeFinishTimeScaleInfo.metersBeforeFinish;
	}

	private bool DoesCarApproachFinish(CarEntity carEntity)
	{
		// Car and Position are required before the position is read.
		return carEntity.hasCar && carEntity.hasPosition && ShouldAliveCarTriggerTimeScale(carEntity);
	}
}
