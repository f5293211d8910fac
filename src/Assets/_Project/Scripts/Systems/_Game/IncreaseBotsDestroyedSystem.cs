/*
 * Reacts to Destroyed being added to car entities. Filter keeps cars that are not the player's,
 * have no WaveNumber and are credited to the player by AbilityResultService. Execute adds how many
 * passed to the stats counter.
 */
using System.Collections.Generic;
using Entitas;

// Counts the bots (not the cops) the player destroys.
public sealed class IncreaseBotsDestroyedSystem : ReactiveSystem<CarEntity> {

	readonly StatsContext statsContext;
	readonly AbilityResultService abilityResultService;

	public IncreaseBotsDestroyedSystem(Contexts contexts, Services services) : base(contexts.car) {
		statsContext = contexts.stats;
		abilityResultService = services.AbilityResultService;
	}

	protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
		return context.CreateCollector(CarMatcher.Destroyed.Added());
	}

	protected override bool Filter(CarEntity entity) {
		// The missing WaveNumber is what separates bots from cops here.
		// IncreaseCopsDestroyedSystem tests the opposite, so a car counts in at most one of the
		// two.
		return entity.hasCar && entity.isDestroyed && !entity.isPlayer && !entity.hasWaveNumber
			&& abilityResultService.IsCarDestroyedByPlayer(entity);
	}

	protected override void Execute(List<CarEntity> entities) {
		var botsDestroyed = statsContext.botsDestroyedEntity;
		// Adds the whole batch at once: three bots destroyed before the system runs add 3.
		botsDestroyed.ReplaceInteger(botsDestroyed.integer.value + entities.Count);
	}
}
