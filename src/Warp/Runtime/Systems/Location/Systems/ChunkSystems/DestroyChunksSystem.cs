/*
 * Culls chunks far behind the cars during cleanup. It finds the leftmost car x, or uses 0 when
 * there are no cars. Any chunk whose right edge, centre plus half its width, lies more than 100
 * units left of that x is flagged Destroyed. Example: leftmost car at 200, chunk centre 90, width
 * 10: the edge is 95, which is below 100, so the chunk is flagged.
 */
using Entitas;
using UnityEngine;

public sealed class DestroyChunksSystem : ICleanupSystem
{
	private const float CullingDistance = 100.0f;

	private readonly IGroup<CarEntity> positionables;
	private readonly IGroup<LocationEntity> chunks;

	public DestroyChunksSystem(Contexts contexts, Services services)
	{
		positionables = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Position)
			.AnyOf(CarMatcher.CarKilled, CarMatcher.Name).NoneOf(CarMatcher.Destroyed));

		chunks =
			contexts.location.GetGroup(LocationMatcher.AllOf(LocationMatcher.Chunk, LocationMatcher.Position, LocationMatcher.Size));
	}

	public void Cleanup()
	{
		float minX = positionables.count > 0 ? float.MaxValue : 0.0f;

		foreach (CarEntity positionable in positionables)
		{
			if (minX > positionable.position.value.x)
			{
				minX = positionable.position.value.x;
			}
		}

		foreach (LocationEntity chunk in chunks)
		{
			float rightEdge = chunk.position.value.x + chunk.size.value.x / 2.0f;

			if (rightEdge < minX - CullingDistance)
			{
				chunk.isDestroyed = true;
			}
		}
	}
}
