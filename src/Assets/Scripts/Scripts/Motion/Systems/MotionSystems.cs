// The motion world of the race: the world origin moving at its speed with the cars and cells on it, the cars'
// speed effectors and the moves they make, snapping to cells, offscreen cars, places and the camera following the
// cars. The physics effectors on the car bodies run in the race's fixed update (GameFeaturesController).
public sealed class MotionSystems : Feature {
	public MotionSystems(Contexts contexts, Services services) {
		Add(new MotionWorldUpdateSystem(contexts, services));
		Add(new CreateMotionCellsSystem(contexts, services));
		Add(new MotionSpeedEffectorsUpdateSystem(contexts, services));
		Add(new MotionMovingSystem(contexts, services));
		Add(new MotionMovingToSnappingPointSystem(contexts, services));
		Add(new MotionSnappingPointSystem(contexts, services));
		Add(new MotionOffscreenPlaceSystem(contexts, services));
		Add(new MotionOffscreenMoveSystem(contexts, services));
		Add(new MotionOffscreenRemoveSystem(contexts, services));
		Add(new MotionSpeedEffectorsOffscreenDestroySystem(contexts, services));
		Add(new MotionPlaceUpdateSystem(contexts, services));
		Add(new CameraFollowSystem(contexts, services));
	}
}
