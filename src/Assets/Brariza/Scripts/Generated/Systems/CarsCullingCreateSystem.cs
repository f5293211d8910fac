/*
 * Starts the sphere's life cycle: CarsCullingScaleSystem moves and sizes the sphere each frame,
 * and CarsCullingDestroySystem releases the index kept in CullingData.
 */
using System.Collections.Generic;
using Entitas;

// Gives each racing car a culling sphere (CullingData) once it has a position.
public sealed class CarsCullingCreateSystem : ReactiveSystem<CarEntity> {

	/// <summary>
	/// Base radius; the scale system multiplies it by the car's x scale, so a scale of 2 gives 6.
	/// </summary>
	public const float CarRadius = 3f;

	readonly CullingController cullingController;

	public CarsCullingCreateSystem(Contexts contexts, Services services) : base(contexts.car) {
		cullingController = services.CameraService.CullingController;
	}

	protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
		return context.CreateCollector(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Position));
	}

	protected override bool Filter(CarEntity entity) {
		// The hasCullingData check stops a second sphere when a later Position replace brings the
		// car back through the collector.
		return entity.hasCar && entity.hasPosition && !entity.hasCullingData && !entity.isDestroyed;
	}

	protected override void Execute(List<CarEntity> entities) {
		foreach (var e in entities) {
			e.AddCullingData(cullingController.AddSphere(e.position.value, CarRadius));
		}
	}
}
