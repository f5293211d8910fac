/*
 * On teardown flags every entity with Chunk as Destroyed, whatever its position or state.
 */
using Entitas;

public sealed class TearDownChunksSystem : ITearDownSystem
{
	private readonly IGroup<LocationEntity> allChunks;

	public TearDownChunksSystem(Contexts contexts, Services services)
	{
		allChunks = contexts.location.GetGroup(LocationMatcher.Chunk);
	}

	public void TearDown()
	{
		foreach (LocationEntity chunk in allChunks)
		{
			chunk.isDestroyed = true;
		}
	}
}
