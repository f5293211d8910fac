/*
 * Counterpart of IncreaseBotsDestroyedSystem for cars that carry a WaveNumber. Each car newly
 * flagged Destroyed and credited to the player raises the copsDestroyed integer in the stats
 * context.
 */
using System.Collections.Generic;
using Entitas;

// Counts the cops of the pursuit waves the player destroys.
public sealed class IncreaseCopsDestroyedSystem : ReactiveSystem<CarEntity> {

	readonly StatsContext statsContext;
	readonly AbilityResultService abilityResultService;

	public IncreaseCopsDestroyedSystem(Contexts contexts, Services services) : base(contexts.car) {
		statsContext = contexts.stats;
		abilityResultService = services.AbilityResultService;
	}

	protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
		return context.CreateCollector(CarMatcher.Destroyed.Added());
	}

	protected override bool Filter(CarEntity entity) {
		// isDestroyed is checked again because the flag may have been cleared after it was
		// collected.
		return entity.hasCar && entity.isDestroyed && !entity.isPlayer && entity.hasWaveNumber
			&& abilityResultService.IsCarDestroyedByPlayer(entity);
	}

	protected override void Execute(List<CarEntity> entities) {
		var copsDestroyed = statsContext.copsDestroyedEntity;
		// Adds the batch size, so two cops destroyed before the system runs add 2.
		copsDestroyed.ReplaceInteger(copsDestroyed.integer.value + entities.Count);
	}
}
