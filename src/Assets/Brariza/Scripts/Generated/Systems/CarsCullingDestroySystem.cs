/*
 * Releases spheres by the index held in CullingData and then removes CullingData, both for cars as
 * they become Destroyed and, at teardown, for every car that still holds one.
 */
using System.Collections.Generic;
using Entitas;

// Frees the culling spheres of destroyed cars (and of all cars at the end of the race).
public sealed class CarsCullingDestroySystem : ReactiveSystem<CarEntity>, ITearDownSystem {

	readonly CullingController cullingController;
	readonly IGroup<CarEntity> culledCars;

	public CarsCullingDestroySystem(Contexts contexts, Services services) : base(contexts.car) {
		cullingController = services.CameraService.CullingController;
		culledCars = contexts.car.GetGroup(CarMatcher.CullingData);
	}

	protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
		return context.CreateCollector(CarMatcher.Destroyed.Added());
	}

	protected override bool Filter(CarEntity entity) {
		return entity.isDestroyed && entity.hasCullingData;
	}

	protected override void Execute(List<CarEntity> entities) {
		foreach (var e in entities) {
			RemoveSphere(e);
		}
	}

	public void TearDown() {
		// GetEntities returns an array that the loop keeps, so cars leaving the group while
		// RemoveSphere runs do not upset the iteration.
		foreach (var e in culledCars.GetEntities()) {
			RemoveSphere(e);
		}
	}

	void RemoveSphere(CarEntity e) {
		cullingController.RemoveSphere(e.cullingData.sphereIdx);
		// Removing the component after the controller call keeps the car out of
		// CarsCullingScaleSystem's group, which needs CullingData.
		e.RemoveCullingData();
	}
}
