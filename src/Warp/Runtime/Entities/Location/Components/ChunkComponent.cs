/*
 * Ties a chunk to its layer entity; the index allows chunks to be looked up by layer.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Location]
public sealed class ChunkComponent : IComponent
{
	[EntityIndex]
	public LocationEntity layerEntity;
}
