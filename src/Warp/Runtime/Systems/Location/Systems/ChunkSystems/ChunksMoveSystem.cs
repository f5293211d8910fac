/*
 * Scrolls chunk entities along x each frame, but only while a live player car exists. The speed is
 * the cars' world motion speed, scaled by its TimeScale when present, times each layer's speed
 * ratio and the frame delta. World chunks, those without RelativePosition, move their world
 * position directly. Screen-space chunks advance their offset and are then placed at the camera
 * position plus that offset, so they follow the camera.
 */
using Entitas;
using UnityEngine;

public sealed class ChunksMoveSystem : IExecuteSystem
{
	private readonly IGroup<LocationEntity> worldChunks;
	private readonly IGroup<LocationEntity> screenSpaceChunks;
	private readonly IGroup<CarEntity> playerCarGroup;
	private readonly MotionContext motionContext;
	private readonly CameraContext cameraContext;
	private readonly CarContext carContext;
	private readonly ITimeService timeService;

	public ChunksMoveSystem(Contexts contexts, Services services)
	{
		worldChunks =
			contexts.location.GetGroup(
				LocationMatcher.AllOf(LocationMatcher.Chunk, LocationMatcher.Position).NoneOf(LocationMatcher.RelativePosition));
		screenSpaceChunks =
			contexts.location.GetGroup(LocationMatcher.AllOf(LocationMatcher.Chunk, LocationMatcher.RelativePosition));
		playerCarGroup =
			contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Player).NoneOf(CarMatcher.Destroyed));
		motionContext = contexts.motion;
		cameraContext = contexts.camera;
		carContext = contexts.car;
		timeService = services.TimeService;
	}

	public void Execute()
	{
		// With no live player car, nothing moves this frame.
		if (playerCarGroup.count == 0)
		{
			return;
		}

		MotionEntity motionEntity = motionContext.carsMotionWorldEntity;
		// Without a TimeScale the factor is 1. Example: speed 10, scale 0.5, ratio 0.2 and delta
		// 0.02 move a chunk 0.02 units.
		float layerSpeed = motionEntity.carsMotionWorld.speed * (!motionEntity.hasTimeScale ? 1 : motionEntity.timeScale.value);
		float deltaTime = timeService.DeltaTime();

		// move chunks
		foreach (LocationEntity worldChunk in worldChunks)
		{
			float moveDistance = layerSpeed * worldChunk.chunk.layerEntity.layer.definition.speedRatio;
			worldChunk.ReplacePosition(worldChunk.position.value + Vector3.right * moveDistance * deltaTime);
		}

		// move chunks in screen space with camera
		{
			// The camera position is read once and shared by all screen-space chunks this frame.
			Vector3 cameraPosition = cameraContext.mainEntity.position.value;
			foreach (LocationEntity screenSpaceChunk in screenSpaceChunks)
			{
				float moveDistance = layerSpeed * screenSpaceChunk.chunk.layerEntity.layer.definition.speedRatio;
				screenSpaceChunk.ReplaceRelativePosition(screenSpaceChunk.relativePosition.value + Vector3.right * moveDistance * deltaTime);
				// The world position is recomputed from the new offset, after the offset itself is
				// updated.
				screenSpaceChunk.ReplacePosition(cameraPosition + screenSpaceChunk.relativePosition.value);
			}
		}
	}
}
