/*
 * Keeps every chunk layer filled around the cars each frame. It takes the leftmost and rightmost x
 * of live cars that have a Position and either CarKilled or Name. For each layer it finds the
 * rightmost chunk and appends chunks until the fill reaches 50 units past the rightmost car. It
 * then searches again for the leftmost chunk and prepends chunks until 50 units before the
 * leftmost car. LocationService does the actual creation, and DestroyChunksSystem culls only past
 * a wider 100-unit margin.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class CreateChunksSystem : IExecuteSystem
{
	/// <summary>
	/// Margin beyond the outermost car up to which chunks are generated on each side.
	/// </summary>
	private const float CullingDistance = 50.0f;

	private readonly IGroup<CarEntity> positionables;
	private readonly IGroup<LocationEntity> chunks;
	private readonly LocationService locationService;

	/// <summary>
	/// Reused each frame and cleared before each search. It maps a layer entity to its outermost
	/// chunk: the rightmost in the first search, the leftmost in the second.
	/// </summary>
	private readonly Dictionary<LocationEntity /* layer entity */, LocationEntity /* chunk */> edgeChunksByLayer;

	public CreateChunksSystem(Contexts contexts, Services services)
	{
		positionables = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Position)
			.AnyOf(CarMatcher.CarKilled, CarMatcher.Name).NoneOf(CarMatcher.Destroyed));

		chunks = contexts.location.GetGroup(
			LocationMatcher.AllOf(LocationMatcher.Chunk, LocationMatcher.Size, LocationMatcher.Position).NoneOf(LocationMatcher.Destroyed)
		);

		locationService = services.LocationService;

		edgeChunksByLayer = new Dictionary<LocationEntity, LocationEntity>();
	}

	public void Execute()
	{
		// These start values let the first car replace both bounds.
		float minX = float.MaxValue;
		float maxX = float.MinValue;

		if (positionables.count > 0)
		{
			foreach (CarEntity positionable in positionables)
			{
				if (positionable.position.value.x < minX)
				{
					minX = positionable.position.value.x;
				}

				if (positionable.position.value.x > maxX)
				{
					maxX = positionable.position.value.x;
				}
			}
		}
		else
		{
			// With no cars both bounds sit at 0, so filling still happens around the origin.
			minX = maxX = 0.0f;
		}

		// seek last chunks
		edgeChunksByLayer.Clear();

		// The group skips Destroyed chunks and those lacking Size or Position, so only such chunks
		// can become an edge.
		foreach (LocationEntity chunk in chunks)
		{
			if (edgeChunksByLayer.TryGetValue(chunk.chunk.layerEntity, out LocationEntity edgeChunk))
			{
				if (chunk.position.value.x > edgeChunk.position.value.x)
				{
					edgeChunksByLayer[chunk.chunk.layerEntity] = chunk;
				}
			}
			else
			{
				edgeChunksByLayer[chunk.chunk.layerEntity] = chunk;
			}
		}

		// fill at end
		foreach (KeyValuePair<LocationEntity, LocationEntity> pair in edgeChunksByLayer)
		{
			// The loop test starts from the edge chunk's world centre x and then adds each created
			// chunk's width.
			float lastChunkRightEdge = pair.Value.position.value.x;

			// The first new chunk is placed half the edge chunk's width right of its centre.
			// Screen-space layers start from the relative position, because ChunksMoveSystem sets
			// their world position to the camera position plus that offset.
			Vector3 createChunkPosition = Vector3.right * pair.Value.size.value.x / 2.0f;
			if (pair.Key.layer.definition.isScreenSpace)
			{
				createChunkPosition += pair.Value.relativePosition.value;
			}
			else
			{
				createChunkPosition += pair.Value.position.value;
			}

			// Example: with the edge centre at 20, maxX 0 and width 10, the values 20, 30 and 40
			// are below 50, so three chunks are added and the loop stops at 50.
			while (lastChunkRightEdge - maxX < CullingDistance)
			{
				LocationEntity createdChunk;

				if (pair.Key.layer.definition.isScreenSpace)
				{
					createdChunk = locationService.CreateScreenSpaceChunk(pair.Key, createChunkPosition, LocationService.Side.Right);
					// The next placement point moves right by the created chunk's own width.
					createChunkPosition += Vector3.right * createdChunk.size.value.x;
				}
				else
				{
					createdChunk = locationService.CreateWorldChunk(pair.Key, createChunkPosition, LocationService.Side.Right);
					createChunkPosition += Vector3.right * createdChunk.size.value.x;
				}

				lastChunkRightEdge += createdChunk.size.value.x;
			}
		}

		// seek first chunks
		edgeChunksByLayer.Clear();

		foreach (LocationEntity chunk in chunks)
		{
			if (edgeChunksByLayer.TryGetValue(chunk.chunk.layerEntity, out LocationEntity edgeChunk))
			{
				if (chunk.position.value.x < edgeChunk.position.value.x)
				{
					edgeChunksByLayer[chunk.chunk.layerEntity] = chunk;
				}
			}
			else
			{
				edgeChunksByLayer[chunk.chunk.layerEntity] = chunk;
			}
		}

		// fill at begin
		foreach (KeyValuePair<LocationEntity, LocationEntity> pair in edgeChunksByLayer)
		{
			// Mirror of the right fill: the start point is half a width left of the leftmost
			// chunk's centre, and each created chunk moves it further left.
			float lastChunkLeftEdge = pair.Value.position.value.x;

			Vector3 createChunkPosition = Vector3.left * pair.Value.size.value.x / 2.0f;
			if (pair.Key.layer.definition.isScreenSpace)
			{
				createChunkPosition += pair.Value.relativePosition.value;
			}
			else
			{
				createChunkPosition += pair.Value.position.value;
			}

			// Example: with the edge centre at -20, minX 0 and width 10, the values -20, -30 and
			// -40 exceed -50, so three chunks are prepended.
			while (lastChunkLeftEdge - minX > -CullingDistance)
			{
				LocationEntity createdChunk;

				if (pair.Key.layer.definition.isScreenSpace)
				{
					createdChunk = locationService.CreateScreenSpaceChunk(pair.Key, createChunkPosition, LocationService.Side.Left);
					createChunkPosition += Vector3.left * createdChunk.size.value.x;
				}
				else
				{
					createdChunk = locationService.CreateWorldChunk(pair.Key, createChunkPosition, LocationService.Side.Left);
					createChunkPosition += Vector3.left * createdChunk.size.value.x;
				}

				lastChunkLeftEdge -= createdChunk.size.value.x;
			}
		}
	}
}
