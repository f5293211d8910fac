/*
 * Each frame while the game state is Game, this raises every live car's energy toward its car's
 * maximum.
 */
using Entitas;
using UnityEngine;

// While racing, the cars' energy grows by their car's energy speed (times their EnergyBoost) up to its maximum.
public sealed class ProduceEnergySystem : IExecuteSystem
{
	private readonly GameContext gameContext;
	private readonly ITimeService timeService;
	private readonly IGroup<CarEntity> cars;

	public ProduceEnergySystem(Contexts contexts, Services services)
	{
		gameContext = contexts.game;
		timeService = services.TimeService;
		cars = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.CarEnergy).NoneOf(CarMatcher.Destroyed));
	}

	public void Execute()
	{
		// No energy grows in any other state, or before a game state exists.
		if (!gameContext.hasGameState || gameContext.gameState.state != GameState.Game)
			return;

		float deltaTime = timeService.DeltaTime();
		foreach (var car in cars.GetEntities())
		{
			var energy = car.car.data.Energy;
			// Full cars are skipped, so this never pushes energy above max.
			if (car.carEnergy.amount >= energy.max)
				continue;

			// For example, speed 2, delta 0.5 s, boost 1.5 and time scale 1 give 1.5 energy; at 9
			// of max 10, the Min clamps the result to 10.
			float produced = energy.speed * deltaTime
				* (car.hasEnergyBoost ? car.energyBoost.value : 1f)
				* (car.hasTimeScale ? car.timeScale.value : 1f);
			car.ReplaceCarEnergy(Mathf.Min(car.carEnergy.amount + produced, energy.max));
		}
	}
}
