using System.Collections.Generic;
using Entitas;

// Counts the player's races when the player's result is known (the count is the race's number for the result chest).
public sealed class IncreaseRaceCountSystem : ReactiveSystem<GameEntity> {

	readonly StatsContext statsContext;

	public IncreaseRaceCountSystem(Contexts contexts, Services services) : base(contexts.game) {
		statsContext = contexts.stats;
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
		return context.CreateCollector(GameMatcher.Place);
	}

	protected override bool Filter(GameEntity entity) {
		return entity.hasPlace && entity.isPlayer;
	}

	protected override void Execute(List<GameEntity> entities) {
		var countRace = statsContext.countRaceEntity;
		countRace.ReplaceInteger(countRace.integer.value + 1);
	}
}
