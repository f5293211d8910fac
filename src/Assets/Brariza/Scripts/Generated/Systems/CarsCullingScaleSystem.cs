using Entitas;

// Moves and scales the cars' culling spheres with the cars and marks the cars out of view as Culled.
public sealed class CarsCullingScaleSystem : IExecuteSystem {

	readonly CullingController cullingController;
	readonly IGroup<CarEntity> culledCars;

	public CarsCullingScaleSystem(Contexts contexts, Services services) {
		cullingController = services.CameraService.CullingController;
		culledCars = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Position, CarMatcher.CullingData)
			.NoneOf(CarMatcher.Destroyed));
	}

	public void Execute() {
		foreach (var e in culledCars.GetEntities()) {
			float radius = CarsCullingCreateSystem.CarRadius * (e.hasScale ? e.scale.value.x : 1f);
			cullingController.UpdateSphere(e.cullingData.sphereIdx, e.position.value, radius);
			e.isCulled = !cullingController.IsVisible(e.cullingData.sphereIdx);
		}
	}
}
