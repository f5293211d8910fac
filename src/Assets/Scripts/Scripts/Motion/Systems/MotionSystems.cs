// The motion world of the race: the world origin moving at its speed with the cars and cells on it, the cars'
// speed effectors, snapping to cells, offscreen cars, places, the physics effectors on the car bodies, and the
// camera following the cars.
public sealed class MotionSystems : Feature {
	public MotionSystems(Contexts contexts, Services services) {
		Add(new MotionWorldUpdateSystem(contexts, services));
		Add(new CreateMotionCellsSystem(contexts, services));
		Add(new MotionSpeedEffectorsUpdateSystem(contexts, services));
		Add(new MotionMovingToSnappingPointSystem(contexts, services));
		Add(new MotionSnappingPointSystem(contexts, services));
		Add(new MotionOffscreenPlaceSystem(contexts, services));
		Add(new MotionOffscreenMoveSystem(contexts, services));
		Add(new MotionOffscreenRemoveSystem(contexts, services));
		Add(new MotionSpeedEffectorsOffscreenDestroySystem(contexts, services));
		Add(new MotionPlaceUpdateSystem(contexts, services));
		Add(new BodyEffectorsLimitSystem(contexts, services));
		Add(new BodyEffectorsStartSystem(contexts, services));
		Add(new BodyEffectorsUpdateSystem(contexts, services));
		Add(new CameraFollowSystem(contexts, services));
	}
}
