/*
 * Bot entities name their car in Handler. Each destroyed car in a batch takes its bot entities
 * with it, and TearDown destroys every bot entity that has a handler.
 */
using System.Collections.Generic;
using Entitas;

// Drops the pending bot actions of destroyed cars (and all of them at the end of the race).
public sealed class DestroyBotSystem : ReactiveSystem<CarEntity>, ITearDownSystem {

	readonly IGroup<BotEntity> handledBotEntities;
	/// <summary>
	/// Reused by both loops, so GetEntities fills it instead of allocating a new array on each run.
	/// </summary>
	readonly List<BotEntity> handledBotEntitiesBuffer;

	public DestroyBotSystem(Contexts contexts, Services services) : base(contexts.car) {
		handledBotEntities = contexts.bot.GetGroup(BotMatcher.Handler);
		handledBotEntitiesBuffer = new List<BotEntity>();
	}

	protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
		return context.CreateCollector(CarMatcher.Destroyed.Added());
	}

	protected override bool Filter(CarEntity entity) {
		return entity.hasCar && entity.isDestroyed;
	}

	protected override void Execute(List<CarEntity> entities) {
		foreach (var e in handledBotEntities.GetEntities(handledBotEntitiesBuffer)) {
			// List.Contains scans the batch linearly, once for each bot entity.
			if (entities.Contains(e.handler.value)) {
				e.Destroy();
			}
		}
	}

	public void TearDown() {
		foreach (var e in handledBotEntities.GetEntities(handledBotEntitiesBuffer)) {
			e.Destroy();
		}
	}
}
