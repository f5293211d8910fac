/*
 * Grows every energy car's boost each time a game session ends while the game runs. It reacts to
 * the Session component being removed from game entities. It proceeds only in the Game state, with
 * no TimeToStartGame component and no active session. The first boost is the location's
 * multiplier, and later boosts multiply the stored value, e.g. 1.5 then 2.25.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.Unity;

public sealed class CreateEnergyBoostSystem : ReactiveSystem<GameEntity>
{
	private readonly GameContext gameContext;
	private readonly LocationContext locationContext;
	private readonly IGroup<CarEntity> carsWithEnergy;

	public CreateEnergyBoostSystem(Contexts contexts) : base(contexts.game)
	{
		gameContext = contexts.game;
		locationContext = contexts.location;
		carsWithEnergy = contexts.car.GetGroup(CarMatcher.CarEnergy);
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
	{
		return context.CreateCollector(GameMatcher.Session.Removed());
	}

	protected override bool Filter(GameEntity entity)
	{
		return gameContext.gameState.state == GameState.Game && !gameContext.hasTimeToStartGame 
			&& !gameContext.isSession;
	}

	protected override void Execute(List<GameEntity> entities)
	{
		float boost = Data.Locations.locations[locationContext.location.type].multiplierBoostSpeedEnergy;
		foreach (CarEntity carEntity in carsWithEnergy)
		{
			if (!carEntity.hasEnergyBoost)
			{
				carEntity.AddEnergyBoost(boost);
			}
			else
			{
				carEntity.ReplaceEnergyBoost(carEntity.energyBoost.value * boost);
			}
		}
	}
}
