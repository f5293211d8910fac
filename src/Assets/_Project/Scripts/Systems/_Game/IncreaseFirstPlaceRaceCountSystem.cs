/*
 * Collects game entities that gain Place. Filter keeps the player's entity with place 1 and a
 * FirstPlace or AllBotsDestroyed result. Execute raises both the all-time and the daily
 * first-place counters.
 */
using System.Collections.Generic;
using Entitas;

// Counts the races the player ends in first place.
public sealed class IncreaseFirstPlaceRaceCountSystem : ReactiveSystem<GameEntity> {

	readonly StatsContext statsContext;

	public IncreaseFirstPlaceRaceCountSystem(Contexts contexts, Services services) : base(contexts.game) {
		statsContext = contexts.stats;
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
		return context.CreateCollector(GameMatcher.Place);
	}

	protected override bool Filter(GameEntity entity) {
		// A place of 1 is not enough on its own: the result type must also be FirstPlace or
		// AllBotsDestroyed.
		return entity.hasPlace && entity.isPlayer && entity.place.value == 1 && entity.hasRaceResult
			&& (entity.raceResult.type == RaceResultType.FirstPlace || entity.raceResult.type == RaceResultType.AllBotsDestroyed);
	}

	/// <summary>
	/// Adds one per run, not one per entity, so several qualifying entities in one batch count
	/// once.
	/// </summary>
	protected override void Execute(List<GameEntity> entities) {
		Increase(statsContext.firstPlaceRaceCountEntity);
		Increase(statsContext.firstPlaceRaceCountInDayEntity);
	}

	static void Increase(StatsEntity stat) {
		stat.ReplaceInteger(stat.integer.value + 1);
	}
}
