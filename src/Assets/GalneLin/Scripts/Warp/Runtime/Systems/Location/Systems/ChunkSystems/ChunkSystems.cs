/*
 * Runs the chunk pipeline in order: create chunks at both ends, move them, cull far ones, and flag
 * all of them on teardown.
 */
using Entitas;

public sealed class ChunkSystems : Feature
{
	public ChunkSystems(Contexts contexts, Services services)
	{
		Add(new CreateChunksSystem(contexts, services));
		Add(new ChunksMoveSystem(contexts, services));
		Add(new DestroyChunksSystem(contexts, services));
		Add(new TearDownChunksSystem(contexts, services));
	}
}
