/*
 * Collects game entities that lose Tutorial. In Boss mode it removes TimeScale from the car motion
 * world, from the session when it has one, and from every car that carries one.
 */
using System.Collections.Generic;
using Entitas;

// The boss race goes on when the boss tutorial is over.
public sealed class BossTutorialRemoveSystem : ReactiveSystem<GameEntity> {
	readonly GameContext gameContext;
	readonly MotionContext motionContext;
	readonly IGroup<CarEntity> timescaledCars;

	public BossTutorialRemoveSystem(Contexts contexts, Services services) : base(contexts.game) {
		gameContext = contexts.game;
		motionContext = contexts.motion;
		timescaledCars = contexts.car.GetGroup(
			CarMatcher.TimeScale);
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
		return context.CreateCollector(GameMatcher.Tutorial.Removed());
	}

	protected override bool Filter(GameEntity entity) {
		return gameContext.activeGameMode.value == GameMode.Boss && !entity.hasTutorial;
	}

	protected override void Execute(List<GameEntity> entities) {
		// No hasTimeScale check here: the motion world is expected to still hold TimeScale,
		// because removing a missing component throws.
		motionContext.carsMotionWorldEntity.RemoveTimeScale();
		if (gameContext.isSession && gameContext.sessionEntity.hasTimeScale) {
			gameContext.sessionEntity.RemoveTimeScale();
		}
		// GetEntities gives an array to loop over, which matters because removing TimeScale takes
		// each car out of this group during the loop.
		foreach (var c in timescaledCars.GetEntities()) c.RemoveTimeScale();
	}
}
