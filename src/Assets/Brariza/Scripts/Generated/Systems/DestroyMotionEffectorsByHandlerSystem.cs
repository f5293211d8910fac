/*
 * When cars become Destroyed, every live speed or body effector whose Handler is one of them is
 * flagged Destroyed too; its cleanup is left to the systems that react to that flag.
 */
using System.Collections.Generic;
using Entitas;

// Destroys the speed and body effectors of destroyed cars (BodyEffectorStopSystem then stops the body effectors).
public sealed class DestroyMotionEffectorsByHandlerSystem : ReactiveSystem<CarEntity> {

	readonly IGroup<MotionEntity> effectorsWithHandler;
	readonly List<MotionEntity> effectorsBuffer;

	public DestroyMotionEffectorsByHandlerSystem(Contexts contexts, Services services) : base(contexts.car) {
		// Effectors that are already Destroyed are excluded, so each one is flagged at most once
		// and is skipped in later batches.
		effectorsWithHandler = contexts.motion.GetGroup(MotionMatcher
			.AllOf(MotionMatcher.Handler)
			.AnyOf(MotionMatcher.SpeedEffector, MotionMatcher.BodyEffector)
			.NoneOf(MotionMatcher.Destroyed));
		effectorsBuffer = new List<MotionEntity>();
	}

	protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
		return context.CreateCollector(CarMatcher.Destroyed.Added());
	}

	protected override bool Filter(CarEntity entity) {
		return entity.hasCar && entity.isDestroyed;
	}

	protected override void Execute(List<CarEntity> entities) {
		foreach (var e in effectorsWithHandler.GetEntities(effectorsBuffer)) {
			// Matches by reference against this batch only; effectors of cars destroyed earlier
			// were handled in their own batch.
			if (entities.Contains(e.handler.value)) {
				e.isDestroyed = true;
			}
		}
	}
}
